/*
 * Drives the form for buying one market item with a payment purse. LoadData checks that the item
 * has prices and loads the purses, then keeps only purses that can cover a price. If none can, it
 * offers a top-up and removes the page. Otherwise it builds the fields once: item header, option
 * fields, an optional units field, the amount field, email, the purse picker and a hidden alert.
 * Changes to units, amount, options and purse all go through UpdatePrice. It asks the server for a
 * price and writes the result into the other field without raising its change event. SubmitAction
 * starts the purchase, stores the email in settings and opens the Confirm page.
 */
using App.Core;
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using Api.Core;
using Api.Core.Exceptions;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Resx;
using TalvoTor.Api.Core.PseudoPurses;
using TalvoTor.Api.Requests.Market;
using TalvoTor.Api.Requests.Purses;
using Xamarin.Forms;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.Core.Validation;
using static TelleTix.GuiHelper;
using TelleTix.ViewModels.Purses.Details;
using TelleTix.ViewModels.WmToPurse;

// ReSharper disable once CheckNamespace
namespace TelleTix.ViewModels.Market
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Payment : ConfirmableFormInitViewModelBase
    {
        /// <summary>
        /// Picker entry that shows a price followed by a space and its currency, and uses the
        /// currency as its Value. ChangeToPurses reads Currency from the selected entry to choose
        /// which purses to offer.
        /// </summary>
        public class AmountPickerItem : PickerItem
        {
            public AmountPickerItem(decimal price, string currency)
            {
                Price = price;
                Currency = currency;
                Text = price.Format() + " " + currency;
                Value = currency;
            }

            public string Currency { get; set; }

            public decimal Price { get; set; }
        }

        /// <summary>
        /// Must be set before LoadData runs, because LoadData reads Item.Prices first and throws
        /// when the list is empty.
        /// </summary>
        public TalvoTorWebModelsMarketGoodModel Item { get; set;}

        /// <summary>
        /// Maps each option name to its input fields; every option, text ones included, is sent on
        /// submit.
        /// </summary>
        Dictionary<string, List<FormInputField<string>>> _parameters;
        /// <summary>
        /// Holds only the options whose Type is not "text". These are the ones sent to the price
        /// calculation and wired to OptionChanged.
        /// </summary>
        Dictionary<string, List<FormInputField<string>>> _priceOptions;
        readonly QuaritroUserModel _user;
        /// <summary>
        /// MarketEmail is used to prefill the email field and is overwritten after each purchase is
        /// started.
        /// </summary>
        readonly QuaritroClientSettings _sett;

        /// <summary>
        /// GetAmountField sets either _amount (items with units) or _readOnlyAmount (items
        /// without), never both in one call.
        /// </summary>
        FormInputField<string> _amount;
        TextDisplayField _readOnlyAmount;
        FormInputField<string> _units;
        InputField _email;
        PickerField _purse;
        LabelField _noPursesAlert;

        /// <summary>
        /// Purses whose currency matches at least one item price and whose MaxSendAmount covers
        /// that price.
        /// </summary>
        List<PursePickerItem> _notEmptyPurses;
        /// <summary>
        /// Created with a maximum of 0; SetAmountHintForPurse later sets its Max to the selected
        /// purse's MaxSendAmount.
        /// </summary>
        MaxValueDecimalValidator _amountValidator;
        bool _itemHasUnitsOrOptions;

        /// <summary>
        /// The form starts disabled; only the branch of LoadData that finds usable purses enables
        /// it.
        /// </summary>
        public Payment(QuaritroUserModel user, QuaritroClientSettings sett)
        {
            _user = user;
            _sett = sett;

            Title = SR.Market_Payment_Title;
            SubmitButtonText = SR.Market_Payment_Buy;

            _email = new InputField
            {
                Label = SR.Market_Confirm_Email,
                Hint = SR.Market_Confirm_Email_Hint
            };
            // The pattern checks only the general shape of a mailbox address; the field's value is
            // prefilled later from settings or the user's profile.
            _email.SetValidator(new RegexValidator("^[\\w-+.]+@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*$", SR.Validation_IncorrectValue));
            DisableForm();
        }

        /// <summary>
        /// Currency is compared without regard to case, and the purse must be able to send at least
        /// the price. Example: a price of 100 in "RUB" matches a "rub" purse with MaxSendAmount 150
        /// but not one with 99.
        /// </summary>
        bool PurseMatch(TalvoTorWebModelsPursesPurse purse,
                        TalvoTorWebModelsMarketGoodPriceModel c)
            => c.Currency.Equals(purse.Currency, StringComparison.OrdinalIgnoreCase) &&
               purse.MaxSendAmount >= c.Price;

        protected override async Task LoadData(ApiRequestMode mode)
        {
            if (Item.Prices.Count == 0)
            {
                throw new ViewModelInitException(SR.Market_Payment_ItemCantBePurchased);
            }

            _itemHasUnitsOrOptions = Item.HasUnitsOrOptions();

            // When no email is saved, the user's profile email is fetched in the background, and
            // an empty email becomes null. The result is read only in the branch that builds the
            // form.
            var getEmailTask = _sett.MarketEmail == null
                ? Task.Run(async () =>
                {
                    var info = await _user.SelfInfo.Get().Wrap();
                    return string.IsNullOrEmpty(info?.Email) ? null : info.Email;
                })
                : Task.FromResult(_sett.MarketEmail);

            // Only Refresh is passed through to the purse load; every other mode becomes Default.
            mode = mode == ApiRequestMode.Refresh ? mode : ApiRequestMode.Default;

            var pursesLoadTask = _user.Purses.WmPurses.Load(mode);

            // ConfigureAwait(true) keeps the continuation on the captured context, because the
            // dialogs, navigation and fields below are UI work.
            await  Task.WhenAll(pursesLoadTask)
                        .ConfigureAwait(true);

            var availablePurses = _user.Purses.WmPurses.ToList();

            _notEmptyPurses = availablePurses.Where(p => Item.Prices.Any(x => PurseMatch(p, x)))
                                             .Select(x => new PursePickerItem(x)).ToList();

            // No purse can pay. A purse is picked for the top-up offer: the richest one in the
            // market's selected currency, or else the richest one whose currency equals any item
            // price currency.
            if (!_notEmptyPurses.Any())
            {
                var purse = availablePurses
                             .Where(x => x.Currency == _user.Market.GetSelectedCurrecy())
                             .OrderByDescending(x => x.Amount)
                             .FirstOrDefault()
                        ??
                        availablePurses
                             .Where(x => Item.Prices.Any(p => p.Currency == x.Currency))
                             .OrderByDescending(x => x.Amount)
                             .FirstOrDefault();

                // Neither search found a purse, so page initialisation fails with a message.
                if (purse == null)
                {
                    throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);
                }

                // If the user accepts, the top-up page opens for the chosen purse. Whatever the
                // answer, this page is then removed, because it has nothing to pay with.
                if (await ViewModelBase.Dialogs.Confirm(SR.Transaction_Create_NotEnoughBalanceDoYouWantToTopup)
                   .ConfigureAwait(true))
                {
                    await Navigation
                       .PushAsync<TopupActions>(
                                                (t, page) => t.PurseName = purse.PurseName,
                                                false)
                       .ConfigureAwait(true);
                }

                await Navigation.RemoveAsync(this, false)
                     .ConfigureAwait(false);
            }
            else
            {
                // Reading Result waits synchronously for the email lookup if it is still running.
                _email.Value = getEmailTask.Result;

                // Fields are created only on the first load. Later loads, such as a refresh, skip
                // this block and only refresh the purse list and form state below.
                if (IsFormEmpty())
                {
                    AddField(new ImageOneRowTextDisplayField()
                    {
                        Label = SR.Telepay_Confirm_Contractor,
                        Value = Item.Name,
                        Source = Item.ImageUrl,
                    });

                    _parameters = new Dictionary<string, List<FormInputField<string>>>();
                    _priceOptions = new Dictionary<string, List<FormInputField<string>>>();

                    var temp = Item.Options;

                    if (temp != null && temp.Count > 0)
                    {
                        foreach (var option in temp)
                        {
                            // One option can produce several fields. All of them are added to the
                            // form, and the whole list is stored under the option name.
                            var optionValue = option.GetField();

                            _parameters.Add(option.Name, optionValue);

                            foreach (var v in optionValue)
                            {
                                AddField(v);

                                // Only non-text options affect the price, so only their fields
                                // trigger a price recalculation.
                                if (option.Type != "text")
                                {
                                    v.Changed += OptionChanged;
                                }
                            }

                            if (option.Type != "text")
                            {
                                _priceOptions.Add(option.Name, optionValue);
                            }
                        }
                    }

                    // The amount field is created before the units field so the fixed-values
                    // branch can mark it read-only. It is still added to the form after the units
                    // field, so it appears below it.
                    var amount = GetAmountField();

                    if (Item.HasUnits())
                    {
                        string units = Item.Units?.Desc;

                        // The hint is built up in order: the units description, then the minimum,
                        // then the maximum, joined by commas. Each bound is added only when it is
                        // above zero.
                        if (Item.PricesUnit?.UnitCntMinD > 0)
                        {
                            units = $"{units}, {SR.Transaction_Create_Min} {Item.PricesUnit?.UnitCntMinD.FormatDecimal()} {Item.PricesUnit?.UnitCntDesc}";
                        }

                        if (Item.PricesUnit?.UnitCntMaxD > 0)
                        {
                            units = $"{units}, {SR.AmountField_Max} {Item.PricesUnit?.UnitCntMaxD.FormatDecimal()} {Item.PricesUnit?.UnitCntDesc}";
                        }

                        var unitsLabel = SR.Market_Payment_Units + " " + Item.PricesUnit?.UnitName;

                        // если есть фиксированные значения - выпадающий список
                        if (Item.PricesUnit?.UnitFixed?.Count > 0)
                        {
                            // The first fixed value is preselected. Each fixed value becomes a
                            // picker entry whose text and value are both its ToString form.
                            _units = new PickerField
                            {
                                Label = unitsLabel,
                                Title = SR.Telepay_Pay_SelectValue,
                                Value = Item.PricesUnit?.UnitFixed?.First().ToString(),

                                Values = new ObservableCollection<PickerItem>(Item.PricesUnit?.UnitFixed.Select(x =>
                                                                                                                 {
                                                                                                                     var s = x.ToString();
                                                                                                                     return new PickerItem
                                                                                                                            {
                                                                                                                                Text = s,
                                                                                                                                Value = s
                                                                                                                            };
                                                                                                                 })),
                                Hint = units,
                            };

                            amount.ReadOnly = true; // говорит о том, что из аммаунта уже не нужно брать входные данные
                        }

                        // фиксированных нет, но заданы мин и макс
                        else if (Item.PricesUnit?.UnitCntMinD > 0 && Item.PricesUnit?.UnitCntMaxD > 0)
                        {
                            // Both bounds are known, so the entered count is validated against the
                            // range from UnitCntMinD to UnitCntMaxD.
                            _units = new HintedAmountField
                            {
                                Label = unitsLabel,
                                MinAmount = Item.PricesUnit.UnitCntMinD,
                                MaxAmount = Item.PricesUnit.UnitCntMaxD,
                                Hint = units,
                            };

                            _units.SetValidator(new RequiredValidator(SR.Validation_IncorrectValue),
                                                new DecimalValidator(SR.Validation_IncorrectValue,
                                                                     Item.PricesUnit.UnitCntMinD,
                                                                     Item.PricesUnit.UnitCntMaxD));
                        }

                        else
                        {
                            // фиксированных нет, задана только максималка
                            if (Item.PricesUnit?.UnitCntMaxD > 0)
                            {
                                // Only a maximum is known, so the lower bound of the count
                                // defaults to 1.
                                _units = new HintedMaxAmountField
                                {
                                    Label = unitsLabel,
                                    MaxAmount = Item.PricesUnit.UnitCntMaxD,
                                    Hint = units,
                                };

                                _units.SetValidator(new RequiredValidator(SR.Validation_IncorrectValue),
                                                    new DecimalValidator(SR.Validation_IncorrectValue,
                                                                     decimal.One,
                                                                     Item.PricesUnit.UnitCntMaxD));
                            }

                            // фиксированных нет и максимума нет - поле ввода с валидацией по минимуму
                            else
                            {
                                _units = new AmountField
                                {
                                    Label = unitsLabel,
                                    Hint = units
                                };

                                // The minimum is cast to int, which drops any fraction: a minimum
                                // of 2.5 is validated as 2. With no minimum set, 1 is used.
                                _units.SetValidator(new RequiredValidator(SR.Validation_IncorrectValue),
                                                    new DecimalValidator(SR.Validation_IncorrectValue,
                                                                     Item.PricesUnit?.UnitCntMinD > 0 ? (int) Item.PricesUnit?.UnitCntMinD : 1,
                                                                     decimal.Zero));
                            }
                        }

                        // Each change emits (current units, 0), so UpdatePrice works from the
                        // count. Sample passes at most one value per 500 ms, the latest one, so
                        // fast typing does not send a request for every keystroke.
                        Observable.FromEventPattern(h => _units.Changed += h, h => _units.Changed -= h)
                            .Select(x => (UnitsValue, 0.0M))
                            .Sample(TimeSpan.FromMilliseconds(500))
                            .MyObserveOnDispatcher()
                            .Subscribe(async x => await UpdatePrice(x.Item1, x.Item2));

                        AddField(_units);
                    }

                    AddField(amount);

                    AddField(_email);

                    _purse = new PickerField
                    {
                        Label = SR.Market_Payment_Purse,
                        Title = SR.Market_Payment_Purse_SelectorTitle
                    };
                    // The purse value must parse as a pseudo purse id; GetPurse and SubmitAction
                    // both build a PseudoPurseId from it.
                    _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
                    _purse.Changed += PurseChanged;
                    AddField(_purse);

                    // Hidden at first; ChangeToPurses shows it and hides the purse picker when no
                    // purse matches the selected amount's currency.
                    _noPursesAlert = new LabelField
                    {
                        Label = SR.Market_Payment_NoPursesForThisAmount,
                        TextColor = Color.Red,
                        Visible = false
                    };
                    AddField(_noPursesAlert);
                }

                // Reassigned on every load, so a refresh replaces the picker's purses even when
                // the fields already exist.
                _purse.Values = new ObservableCollection<PickerItem>(_notEmptyPurses);
                ChangeToPurses();
                EnableForm();
            }
        }

        /// <summary>
        /// Items with units get an editable amount whose changes are sampled and priced as (0,
        /// amount). Other items get read-only text with the price in the market's selected
        /// currency. Example: price 150 in "RUB" shows "150.00 RUB" under a culture that uses a
        /// dot.
        /// </summary>
        FormFieldPart GetAmountField()
        {
            if (Item.HasUnits())
            {
                var amount = new HintedMaxAmountField
                {
                    Label = SR.Market_Payment_SpentAmount
                };

                // The pattern accepts up to 15 whole digits, optionally followed by a dot or comma
                // and up to two decimals.
                _amountValidator = new MaxValueDecimalValidator(
                    SR.Validation_Amount_CantBeMoreThanPurseBalance, 0, "^\\d{1,15}$|^\\d{1,15}(\\.|\\,)\\d{0,2}$");

                // The amount must be at least 0.01, and also no more than the selected purse can
                // send once _amountValidator.Max has been set.
                amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01M, 0),
                                    _amountValidator);

                Observable.FromEventPattern(h => amount.Changed += h, h => amount.Changed -= h)
                          .Select(x => (0.0M, AmountValue))
                          .Sample(TimeSpan.FromMilliseconds(500))
                          .MyObserveOnDispatcher()
                          .Subscribe(async x => await UpdatePrice(x.Item1, x.Item2));

                _amount = amount;

                return amount;
            }

            var p = Item.GetPrice(_user.Market.GetSelectedCurrecy());

            _readOnlyAmount = new TextDisplayField
            {
                Label = SR.Market_Payment_Amount,
                TextSize = Styling.FormInputTextSize,
                Value = $"{p.Price:F2} {p.Currency}"
            };

            return _readOnlyAmount;
        }

        /// <summary>
        /// async void because it is an event handler. The hint and maximum are updated first so
        /// they match the new purse, then the price is recomputed from the current units.
        /// </summary>
        async void PurseChanged(object sender, EventArgs e)
        {
            SetAmountHintForPurse();
            await UpdatePrice(UnitsValue, 0);
        }

        /// <summary>
        /// Has effect only when an editable amount exists. The field's maximum and the validator's
        /// Max are set together, so the displayed limit and the check agree.
        /// </summary>
        void SetAmountHintForPurse()
        {
            if (_amount != null)
            {
                _amount.Hint = GetCurrency();

                var p = GetPurse();
                if (p != null)
                {
                    if (_amount is HintedMaxAmountField amount)
                    {
                        amount.MaxAmount = p.MaxSendAmount;
                        _amountValidator.Max = p.MaxSendAmount;
                    }
                }
            }
        }

        /// <summary>
        /// When the item has units but none are entered yet (the count parses to 0), there is
        /// nothing to price, so the change is ignored.
        /// </summary>
        async void OptionChanged(object sender, EventArgs e)
        {
            var units = UnitsValue;

            if (Item.HasUnits() && units == 0)
            {
                return;
            }

            if (_itemHasUnitsOrOptions)
            {
                await UpdatePrice(units, 0);
            }
        }

        /// <summary>
        /// Re-read on every access. UpdatePrice compares it with the count it was called with to
        /// detect edits made during the request.
        /// </summary>
        decimal UnitsValue
            => StringParser.ParseDecimal(_units?.Value);

        decimal AmountValue
            => StringParser.ParseDecimal(_amount?.Value);

        string GetCurrency()
        {
            var p = GetPurse();

            return p?.Currency;
        }

        /// <summary>
        /// Returns null when the picker value names no purse in _notEmptyPurses; names are matched
        /// without regard to case.
        /// </summary>
        PursePickerItem GetPurse()
        {
            var ppi = new PseudoPurseId(_purse.Value);

            return _notEmptyPurses.FirstOrDefault(x => x.PurseName.Equals(ppi.Name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Prices by units when units &gt; 0, otherwise by amount. Results are written with
        /// SetValueWithoutChangeEvent, so the sampled subscriptions are not fired again and the two
        /// fields do not loop.
        /// </summary>
        async Task UpdatePrice(decimal units, decimal amount)
        {
            try
            {
                var currency = GetCurrency();

                var request = new TalvoTorWebModelsMarketCalculatePriceModel
                {
                    UnitCount = units,
                    Amount = amount,
                    Currency = currency,
                    Options = _priceOptions.SelectMany(x => x.Value.Select(z => new TalvoTorWebModelsMarketPurchaseOptionValueModel(x.Key, z.Value))).ToList(),
                };

                // With neither a count nor an amount, one item is priced.
                if (units == 0 && amount == 0)
                {
                    request.Count = 1;
                }

                var result = await _user.Execute<TalvoTorWebModelsMarketCalculatePriceResult, IMarketApi>(new CalculatePriceRequest(Item.Id, request), false)
                                        .ConfigureAwait(true);

                if (units > 0)
                {
                    // The result is written only if the units have not changed while the request
                    // ran, so a stale reply cannot overwrite newer input. Example: units 3 returns
                    // Amount 45, and the amount field shows "45.00"; a zero amount leaves it
                    // empty.
                    if (units == UnitsValue)
                    {
                        _amount?.SetValueWithoutChangeEvent(result.Amount == 0 ? "" : result.Amount.ToString("F2"));
                    }
                }
                else if (amount == AmountValue)
                {
                    _units?.SetValueWithoutChangeEvent(result.Count == 0 ? "" : result.Count.ToString());
                }

                // Items without units show the price as text; a zero amount shows only the
                // currency.
                if (_readOnlyAmount != null)
                {
                    var price = result.Amount == 0 ? "" : result.Amount.ToString("F2");
                    _readOnlyAmount.Value = price + " " + currency;
                }
            }
            catch (ApiCallException)
            {
                if (units > 0)
                {
                    _amount?.SetValueWithoutChangeEvent("");
                }
                else if (amount > 0)
                {
                    _units?.SetValueWithoutChangeEvent("");
                }
            }
        }

        /// <summary>
        /// Items with units or options only need the amount hint and maximum refreshed. Otherwise,
        /// when the amount is a picker holding an AmountPickerItem, the purses are filtered to that
        /// entry's currency. Submitting is allowed only if at least one purse remains.
        /// </summary>
        void ChangeToPurses()
        {
            if (_itemHasUnitsOrOptions)
            {
                SetAmountHintForPurse();
                return;
            }

            if (_amount is PickerField picker && picker.Values[picker.SelectedIndex] is AmountPickerItem amount)
            {
                var purses = _notEmptyPurses.Where(x => x.Currency == amount.Currency).ToList();

                if (purses.Any())
                {
                    _noPursesAlert.Visible = false;
                    _purse.Visible = true;
                    _purse.Values = new ObservableCollection<PickerItem>(purses);

                    CanBeSubmitted = true;
                }
                else
                {
                    _noPursesAlert.Visible = true;
                    _purse.Visible = false;

                    CanBeSubmitted = false;
                }
            }
        }

        /// <summary>
        /// The purse id supplies both the sending purse name and the SystemId of the request. All
        /// options, text ones included, go into the purchase.
        /// </summary>
        protected override async Task SubmitAction()
        {
            var ppi = new PseudoPurseId(_purse.Value);

            var m = new TalvoTorWebModelsMarketPurchaseModel
            {
                FromPurse = ppi.Name,
                UnitCount = UnitsValue,
                Email = _email.Value,
                SecurityData = GetSecurityData(),
                Options = _parameters.SelectMany(x => x.Value.Select(z => new TalvoTorWebModelsMarketPurchaseOptionValueModel(x.Key, z.Value)))
                                     .ToList()
            };

            // Execute is awaited before the email is stored, so the email is saved only after it
            // returns.
            var res = await _user.Execute<TalvoTorWebModelsMarketInitiateResult, IMarketApi>(new InitPurchaseRequest(Item.Id, m) { SystemId = ppi.SystemId }, false);

            _sett.MarketEmail = _email.Value;

            // Confirm receives the item, options, count and initiation result. On success, its
            // callbacks remove this page and then run this view model's own SuccessCallbacks.
            await Navigation.PushAsync<TelleTix.ViewModels.Market.Confirm>((vm, page) =>
            {
                vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                vm.Item = Item;
                vm.Options = m.Options;
                vm.UnitCount = UnitsValue;

                vm.PurchaseInitResult = res;
                vm.OperationId = res.OperationId;

                // Tells Confirm whether a push registration id was sent with the security data.
                vm.PushRegIdSent = !string.IsNullOrEmpty(m.SecurityData?.PushRegId);

                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
                vm.AddSuccessCallback(SuccessCallbacks);
            }, false).ConfigureAwait(true);

            EnableForm();
        }
    }
}
