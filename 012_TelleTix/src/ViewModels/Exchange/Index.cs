/*
 * Drives a currency exchange form between two of the user's purses. LoadData fetches purses, purse
 * types and commissions, fills the source and target pickers, picks defaults, loads rates and only
 * then hooks the change handlers. Each picker or mode change refetches rates if the currency pair
 * differs from the cached one. UpdateRates, UpdateAmountMinMaxHints and UpdateRateDependentAmounts
 * then run in that order, because the later steps read _currentRates and the selected purses. In
 * sell mode the entered amount is in the source currency, while in buy mode it is the amount to
 * receive in the target currency; SubmitAction sends the choice to the exchange API and opens the
 * confirmation page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using Api.Core.Exceptions;
using Api.Core;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using TalvoTor.Api.Core.PseudoPurses;
using TelleTix.Core.Extensions;
using App.Core.Validation;
using App.Utils.Extensions;
using Resx;
using App.Utils;

namespace TelleTix.ViewModels.Exchange
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        /// <summary>
        /// Picker values of _mode; GetMode maps MODE_SELL to Sell and any other value to Buy.
        /// </summary>
        const string MODE_SELL = "Sell";
        const string MODE_BUY = "Buy";

        private readonly QuaritroUserModel _user;
        private readonly PickerField _mode;
        private readonly HintedAmountField _amount;
        /// <summary>
        /// Kept as a field so UpdateAmountMinMaxHints can move its Max after each rate, purse or
        /// mode change; it starts at 0 until then.
        /// </summary>
        private readonly MaxValueDecimalValidator _amountValidator;
        private readonly HtmlTextOnlyField _rates;
        private readonly TextDisplayField _payAmount;
        private readonly TextDisplayField _receiveAmount;
        private readonly TappableLabelField _agreement;
        /// <summary>
        /// Exchange-capable purses with a balance strictly above 0.01, the only ones offered as
        /// source.
        /// </summary>
        private List<PursePickerItem> _notEmptyPurses;
        /// <summary>
        /// Every exchange-capable purse sorted by name; the target picker is rebuilt from it minus
        /// the source currency.
        /// </summary>
        private List<PursePickerItem> _allPurses;

        PickerField FromPurse { get; }
        PickerField ToPurse { get; }


        /// <summary>
        /// Optional purse names set before LoadData to preselect the pickers; they are matched
        /// against PurseName, and an unknown name gives the picker a null value.
        /// </summary>
        public string FromPurseValue { get; set; }
        public string ToPurseValue { get; set; }

        /// <summary>
        /// Builds every field hidden or unfilled; the form stays disabled and no change handlers
        /// are attached until LoadData has filled the pickers and loaded rates.
        /// </summary>
        public Index(QuaritroUserModel user)
        {
            _user = user;

            Title = SR.Exchange_Index_Title;

            FromPurse = new PickerField
            {
                Label = SR.Exchange_Index_FromPurse,
                Title = SR.Exchange_Index_FromPurse_Selector_Title
            };
            FromPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(FromPurse);

            ToPurse = new PickerField
            {
                Label = SR.Exchange_Index_ToPurse,
                Title = SR.Exchange_Index_ToPurse_Selector_Title
            };
            ToPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(ToPurse);

            _mode = new PickerField
            {
                Label = SR.Exchange_Index_Mode,
                Title = SR.Exchange_Index_Mode_Selector_Title
            };
            _mode.Values.Add(new PickerItem { Text = SR.Exchange_Index_Mode_Sell, Value = MODE_SELL });
            _mode.Values.Add(new PickerItem { Text = SR.Exchange_Index_Mode_Buy, Value = MODE_BUY });
            // Sell is the default direction.
            _mode.Value = MODE_SELL;
            AddField(_mode);

            _rates = new HtmlTextOnlyField
            {
                Label = SR.Exchange_Index_Rates,
                Visible = false
            };
            AddField(_rates);

            _amount = new HintedAmountField
            {
                Label = SR.Exchange_Index_Amount,
                MinAmount = 0.01M,
                Visible = false,
            };
            // The pattern matches up to 15 whole digits, optionally followed by a dot or comma and
            // up to two decimals.
            _amountValidator = new MaxValueDecimalValidator(SR.Validation_Amount_CantBeMoreThanPurseBalance, 0, "^\\d{1,15}$|^\\d{1,15}(\\.|\\,)\\d{0,2}$");
            _amount.SetValidator(
                new DecimalValidator(SR.Validation_IncorrectValue, 0.01M, 0),
                _amountValidator
            );
            AddField(_amount);

            _payAmount = new TextDisplayField
            {
                Label = SR.Exchange_Index_PayAmount,
                Visible = false,
            };
            AddField(_payAmount);

            _receiveAmount = new TextDisplayField
            {
                Label = SR.Exchange_Index_ReceiveAmount,
                Visible = false,
                Hint = SR.Exchange_Index_ReceiveAmount_Hint
            };
            AddField(_receiveAmount);

            _agreement = new AlertTappableField
            {
                Value = SR.Exchange_Index_Agreement,
            };
            AddField(_agreement);

            SubmitButtonText = SR.Exchange_Index_Exchange;
            DisableForm();
        }

        private void Amount_Changed(object sender, EventArgs e)
        {
            UpdateRateDependentAmounts();
        }

        private void Mode_Changed(object sender, EventArgs e)
        {
            UpdateAmountMinMaxHints();
            UpdateRateDependentAmounts();
        }

        /// <summary>
        /// Rates may differ for the new pair, so they are refetched before the displays that read
        /// them are rebuilt.
        /// </summary>
        private async void ToPurse_Changed(object sender, EventArgs e)
        {
            await UpdateCurrentRates();
            UpdateRates();
            UpdateAmountMinMaxHints();
            UpdateRateDependentAmounts();
        }

        private async void FromPurse_Changed(object sender, EventArgs e)
        {
            // The target list is rebuilt first so it no longer offers the new source currency,
            // then rates for the new pair are fetched.
            ChangeToPurses();
            await UpdateCurrentRates();

            UpdateRates();
            UpdateAmountMinMaxHints();
            UpdateRateDependentAmounts();
        }

        /// <summary>
        /// Converts a target-side amount into its source-side cost, using whichever rate is larger;
        /// with direct 0.5 and inverse 2 the inverse wins and 50 becomes 50 * 2 = 100, the reverse
        /// of CalcSellAmount turning 100 into 50.
        /// </summary>
        private decimal CalcBuyAmount(decimal amount, double rateDirect, double rateInverse)
        {
            if (rateInverse > rateDirect)
            {
                return amount * (decimal)rateInverse;
            }
            else
            {
                return amount / (decimal)rateDirect;
            }
        }

        /// <summary>
        /// Converts a source-side amount into the target currency: divides by the inverse rate when
        /// it is larger, otherwise multiplies by the direct rate, so with direct 2 and inverse 0.5,
        /// 100 becomes 200. No rounding here; callers floor or ceil to cents.
        /// </summary>
        private decimal CalcSellAmount(decimal amount, double rateDirect, double rateInverse)
        {
            if (rateInverse > rateDirect)
            {
                return amount / (decimal)rateInverse;
            }
            else
            {
                return amount * (decimal)rateDirect;
            }
        }

        private Api.Portable.Core.ExchangeMode GetMode()
        {
            if (_mode.Value == MODE_SELL)
            {
                return Api.Portable.Core.ExchangeMode.Sell;
            }
            else
            {
                return Api.Portable.Core.ExchangeMode.Buy;
            }
        }

        /// <summary>
        /// Rates cache keyed by the currency pair below; a null _currentRates hides the rates,
        /// amount and result fields.
        /// </summary>
        private IO.Swagger.Model.TalvoTorWebModelsExchangeRates _currentRates;
        private string _currentFromCurrency;
        private string _currentToCurrency;
        /// <summary>
        /// Fetches only when both purses are chosen and the pair changed or nothing is cached. The
        /// pair is recorded before the request but _currentRates is cleared first, so a failed
        /// request leaves null rates and the next call retries. With disable, the form is locked
        /// and IsBusy set, then released in finally; LoadData passes false because the form is
        /// still disabled there.
        /// </summary>
        private async Task UpdateCurrentRates(bool disable = true)
        {
            var fromPurse = GetFromPurse();
            var toPurse = GetToPurse();
            if (fromPurse == null || toPurse == null)
            {
                return;
            }
            var fromCurr = fromPurse.Currency;
            var toCurr = toPurse.Currency;
            if (_currentFromCurrency == fromCurr && _currentToCurrency == toCurr && _currentRates != null)
            {
                return;
            }
            try
            {
                if (disable)
                {
                    IsBusy = true;
                    DisableForm();
                }
                _currentRates = null;

                _currentFromCurrency = fromCurr;
                _currentToCurrency = toCurr;
                // Only the third character of each currency string is sent to the API.
                _currentRates = await _user.Exchange.GetExchangeRates(fromCurr[2], toCurr[2]).ConfigureAwait(true);
            }
            catch (ApiCallException ex)
            {
                _currentRates = null;
                // API errors are handled here and leave the rates null instead of propagating.
                await ex.Handle().ConfigureAwait(true);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (disable)
                {
                    IsBusy = false;
                    EnableForm();
                }
            }
        }

        /// <summary>
        /// Yields null when the selected item is not a PursePickerItem; every caller treats null as
        /// no usable selection.
        /// </summary>
        private PursePickerItem GetFromPurse()
        {
            return FromPurse.Values[FromPurse.SelectedIndex] as PursePickerItem;
        }

        private PursePickerItem GetToPurse()
        {
            return ToPurse.Values[ToPurse.SelectedIndex] as PursePickerItem;
        }

        private void UpdateRates()
        {
            var p = GetToPurse();
            if (p == null || _currentRates == null)
            {
                _rates.Visible = false;
                return;
            }
            // The max amount is shown with the target purse's currency, matching how GetMaxAmount
            // treats rates.MaxAmount as a target-side limit.
            _rates.Label = string.Format(SR.Exchange_Index_RatesTemplate, _currentRates.DirectRates, _currentRates.InverseRates, _currentRates.MaxAmount.Format(), p.Currency);
            _rates.Visible = true;
        }

        private void UpdateAmountMinMaxHints()
        {
            var p = GetFromPurse();
            var mode = GetMode();
            if (p == null || _currentRates == null)
            {
                _amount.Visible = false;
                return;
            }

            var amountMin = GetMinAmount(mode, _currentRates);
            var amountMax = GetMaxAmount(mode, p, _currentRates);

            // When limits cross, e.g. min 0.05 and max 0.03 from a nearly empty purse, min drops
            // to 0, which also hides the hint because both bounds must be non-zero for it to show.
            if (amountMin > amountMax)
            {
                amountMin = 0;
            }

            _amount.MinAmount = amountMin;
            _amount.MaxAmount = amountMax;
            // The validator checks the entered amount against the raw balance of the source
            // account, converted into the target currency in buy mode.
            _amountValidator.Max = mode == Api.Portable.Core.ExchangeMode.Sell
                ? p.Amount
                : Math.Floor(CalcSellAmount(p.Amount, _currentRates.DirectRates, _currentRates.InverseRates) * 100) / 100;
            _amount.HintVisible = amountMax != decimal.Zero && amountMin != decimal.Zero;
            _amount.Visible = true;
        }

        /// <summary>
        /// An empty or unparsable amount parses to 0 and hides both result displays.
        /// </summary>
        private void UpdateRateDependentAmounts()
        {
            var fromPurse = GetFromPurse();
            var toPurse = GetToPurse();

            var amount = StringParser.ParseDecimal(_amount.Value, 0);

            if (amount == decimal.Zero || fromPurse == null || toPurse == null || _currentRates == null)
            {
                _payAmount.Visible = false;
                _receiveAmount.Visible = false;
                return;
            }

            var rates = _currentRates;

            var mode = GetMode();

            decimal receive;
            decimal pay;
            decimal comission;
            if (mode == Api.Portable.Core.ExchangeMode.Sell)
            {
                // Sell mode: the entered amount is in the source currency, and receive is floored
                // to cents.
                receive = Math.Floor(CalcSellAmount(amount, rates.DirectRates, rates.InverseRates) * 100) / 100;

                // Converting the floored receive back shows whether paying less gets the same
                // result: with direct 0.3, inverse 3.333 and 10.05 entered, receive is
                // floor(3.0153) = 3.01, rebuying costs ceil(10.0323) = 10.04, so the hint offers
                // 10.04.
                var reBuyPayAmount = Math.Ceiling(CalcBuyAmount(receive, rates.DirectRates, rates.InverseRates) * 100) / 100;
                _payAmount.Hint = reBuyPayAmount < amount ? string.Format(SR.Exchange_Index_PayAmount_HintTemplate, reBuyPayAmount, fromPurse.Currency) : null;

                // Commission is added on top of the entered amount and the total is rounded up to
                // cents.
                comission = _user.GetComission(amount, fromPurse);
                pay = Math.Ceiling((amount + comission) * 100) / 100;
            }
            else
            {
                // Buy mode: the entered amount is what should arrive, so its cost is rounded up,
                // commission is added, and receive is recomputed from that cost and floored, which
                // can differ slightly from the entered amount.
                var fromAmount = Math.Ceiling(CalcBuyAmount(amount, rates.DirectRates, rates.InverseRates) * 100) / 100;
                comission = _user.GetComission(fromAmount, fromPurse);
                pay = Math.Ceiling((fromAmount + comission) * 100) / 100;
                receive = Math.Floor(CalcSellAmount(fromAmount, rates.DirectRates, rates.InverseRates) * 100) / 100;
                _payAmount.Hint = null;
            }

            // A zero result, such as a tiny amount floored away, hides both displays.
            if (receive != decimal.Zero)
            {
                _receiveAmount.Value = $"{receive.Format()} {toPurse.PurseName.GetCurrency()}";
                _receiveAmount.Visible = true;
                _payAmount.Value = $"{pay.Format()} {fromPurse.PurseName.GetCurrency()} {SR.Transaction_Create_IncComission} {comission.Format()}";
                _payAmount.Visible = true;
            }
            else
            {
                _payAmount.Visible = false;
                _receiveAmount.Visible = false;
            }
        }

        /// <summary>
        /// Upper bound in the entered currency: the purse's MaxSendAmount and rates.MaxAmount,
        /// which the code treats as target-side, are brought into that currency and the smaller
        /// wins. Buy mode floors the converted send limit; sell mode ceils the converted rate
        /// limit.
        /// </summary>
        private decimal GetMaxAmount(Api.Portable.Core.ExchangeMode mode, PursePickerItem from, IO.Swagger.Model.TalvoTorWebModelsExchangeRates rates)
        {
            if (mode != Api.Portable.Core.ExchangeMode.Sell)
            {
                return Math.Min(Math.Floor(CalcSellAmount(from.MaxSendAmount, rates.DirectRates, rates.InverseRates) * 100) / 100, rates.MaxAmount);
            }
            else
            {
                return Math.Min(from.MaxSendAmount, Math.Ceiling(CalcBuyAmount(rates.MaxAmount, rates.DirectRates, rates.InverseRates) * 100) / 100);
            }
        }

        /// <summary>
        /// Lower bound: at least one cent, converted from one cent on the other side; sell with
        /// direct 0.5 and inverse 2 gives ceil(max(0.02, 0.01)) = 0.02, since less would receive
        /// under a cent.
        /// </summary>
        private decimal GetMinAmount(Api.Portable.Core.ExchangeMode mode, IO.Swagger.Model.TalvoTorWebModelsExchangeRates rates)
        {
            if (mode != Api.Portable.Core.ExchangeMode.Sell)
            {
                return Math.Max(0.01M, Math.Floor(CalcSellAmount(0.01M, rates.DirectRates, rates.InverseRates) * 100) / 100);
            }
            else
            {
                return Math.Ceiling(Math.Max(CalcBuyAmount(0.01M, rates.DirectRates, rates.InverseRates), 0.01M) * 100) / 100;
            }
        }

        /// <summary>
        /// Limits targets to purses in a currency other than the source's; does nothing while no
        /// source is chosen.
        /// </summary>
        private void ChangeToPurses()
        {
            var from = GetFromPurse();
            if (from != null)
            {
                ToPurse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(_allPurses.Where(x => x.Currency != from.Currency));
            }
        }

        /// <summary>
        /// Loads all purse and commission data in parallel and builds the pickers. Throws
        /// ViewModelInitException when no purse has a balance above 0.01 or when all
        /// exchange-capable purses share a single currency.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            await Task.WhenAll(new[]
            {
                _user.Purses.WmPurses.Load(mode),
                _user.Purses.WmPurseTypes.Load(mode),
                _user.Purses.PseudoPurses.Load(mode),
                _user.WmComissions.Load(mode),
                _user.Purses.PseudoPurseSystems.Load(mode),
            }).ConfigureAwait(true);

            var wmPurses = _user.Purses.WmPurses.ToList();
            var dbxPurses = _user.Purses.PseudoPurses.ToList();

            var ptypes = _user.Purses.WmPurseTypes.ToList();

            // Wallet purses qualify when their type, matched by numeric id, supports exchange, and
            // a missing type excludes them; pseudo purses are checked directly.
            _allPurses = wmPurses.Where(x => ptypes.FirstOrDefault(pt => (int)pt.Id == (int)x.Type)?.SupportsFeature(SupportedFeatures.Exchange) == true).Select(x => new PursePickerItem(x))
                .Union(
                dbxPurses.Where(x => x.SupportsFeature(SupportedFeatures.Exchange)).Select(x => new PursePickerItem(x))
                )
                .OrderBy(x => x.PurseName, StringComparer.OrdinalIgnoreCase).ToList();
            _notEmptyPurses = _allPurses.Where(x => x.Amount > 0.01M).ToList();

            if (_notEmptyPurses.Count == 0)
            {
                throw new ViewModelInitException(SR.Exchange_Index_YouHaveNoAppropriatePurses);
            }

            if (_allPurses.GroupBy(x => x.Currency).Count() < 2)
            {
                throw new ViewModelInitException(SR.Exchange_Index_YouMustHaveTwoDifferentPurseTypesToExchange);
            }

            // Only non-empty purses can be the source, though a preset FromPurseValue is looked up
            // in _allPurses.
            FromPurse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(_notEmptyPurses);

            var isFromPurseSet = !string.IsNullOrEmpty(FromPurseValue);
            var isToPurseSet = !string.IsNullOrEmpty(ToPurseValue);

            if (isFromPurseSet)
            {
                FromPurse.Value = _allPurses.FirstOrDefault(x => x.PurseName == FromPurseValue)?.Value;
            }
            else
            {
                // Without a preset source, the largest non-empty purse is taken: one outside "WMZ"
                // when the preset target starts with 'Z', otherwise one in "WMZ"; with no match
                // the source stays unset.
                var fromPurse = isToPurseSet && ToPurseValue[0] == 'Z'
                    ? _notEmptyPurses.OrderByDescending(x => x.Amount).FirstOrDefault(x => x.Currency != "WMZ")
                    : _notEmptyPurses.OrderByDescending(x => x.Amount).FirstOrDefault(x => x.Currency == "WMZ");
                if (fromPurse != null)
                {
                    FromPurse.Value = fromPurse.Value;
                }
            }

            // Runs after the source is set and before the target is chosen, so the target list
            // already excludes the source currency.
            ChangeToPurses();

            if (isToPurseSet)
            {
                ToPurse.Value = _allPurses.FirstOrDefault(x => x.PurseName == ToPurseValue)?.Value;
            }
            else if (isFromPurseSet && FromPurseValue[0] != 'Z')
            {
                // A preset source not starting with 'Z' defaults the target to the first "WMZ"
                // purse; otherwise the target stays unset.
                ToPurse.Value = _allPurses.FirstOrDefault(x => x.Currency == "WMZ")?.Value;
            }

            await UpdateCurrentRates(false).ConfigureAwait(true);

            UpdateRates();
            UpdateAmountMinMaxHints();
            UpdateRateDependentAmounts();

            // Handlers are attached only now, so values set during loading trigger no rate
            // fetches; the three updates above run once in their place.
            ToPurse.Changed += ToPurse_Changed;
            FromPurse.Changed += FromPurse_Changed;
            _amount.Changed += Amount_Changed;
            _mode.Changed += Mode_Changed;

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            // The picker values are parsed back into purse name and system id for the request.
            var fromPurse = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(FromPurse.Value);
            var toPurse = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(ToPurse.Value);

            // Mode is cast by numeric value from GetMode's enum into the request enum, so both
            // enums must keep matching values.
            var req = new IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel
            {
                FromPurse = fromPurse.Name,
                ToPurse = toPurse.Name,
                FromPurseSystemId = fromPurse.SystemId,
                ToPurseSystemId = toPurse.SystemId,
                Amount = StringParser.ParseDecimal(_amount.Value, 0),
                Mode = (IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel.ModeEnum)GetMode(),
            };

            var res = await _user.Exchange.Initiate(req).ConfigureAwait(true);
            // The confirmation page gets the methods and operation id; on success it removes this
            // form from the navigation stack.
            await Navigation.PushAsync<Confirm>((vm, page) =>
            {
                vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                vm.OperationId = res.OperationId;
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));
            }).ConfigureAwait(true);

            // Re-enabled after the confirmation page is pushed, so this form is usable again if
            // the user returns to it.
            EnableForm();
        }
    }
}
