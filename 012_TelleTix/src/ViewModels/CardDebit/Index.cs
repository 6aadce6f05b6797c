/*
 * Builds a form for debiting a bank card into a purse, with a card picker, an amount, an optional
 * CVV, a target purse picker and a warning label. LoadData loads WM purses, cards and pseudo
 * purses in parallel. It keeps only cards that can be debited and have a WM currency, and only
 * purses whose currency matches one of those cards. It can preselect a card from Id and Type or
 * from ToPurseValue. Each card change narrows the purses to that card's currency, switches the CVV
 * requirement and resets amount limits and hint. SubmitAction starts the debit, then opens a 3-D
 * Secure page or shows the result and closes.
 */
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CardDebit
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        public int Id { get; set; }
        public int Type { get; set; }
        public string ToPurseValue { get; set; }

        private readonly QuaritroUserModel _user;
        private readonly PickerField _card;
        private readonly PickerField _purse;
        private readonly LabelField _noPursesAlert;
        private readonly HintedMaxAmountField _amount;
        /// <summary>
        /// Purses matching the currency of any debitable card, sorted by name; ChangeToPurses
        /// narrows this to the selected card's currency.
        /// </summary>
        private List<TelleTix.ViewModels.WmToPurse.PursePickerItem> _allPurses;
        private readonly CvvField _cvv;
        private readonly RegexValidator _cvvValidator;
        private readonly MaxValueDecimalValidator _maxAmountValidator;
        private readonly MinValueDecimalValidator _minAmountValidator;

        public Index(QuaritroUserModel user)
        {
            UseCached = true;
            _user = user;
            Title = Resx.SR.Card_Debit_Title;

            _card = new PickerField
            {
                Label = Resx.SR.Card_Credit_Card,
                Title = Resx.SR.Card_Credit_Card_SelectorTitle
            };

            AddField(_card);


            _amount = new HintedMaxAmountField
            {
                Label = Resx.SR.Card_Debit_Amount,
                Value = ""
            };
            // Both limits start at 0 and receive real values in UpdateAmountHints. The pattern
            // accepts up to 15 integer digits with an optional '.' or ',' and at most two
            // decimals, e.g. "1500" or "12,5".
            _maxAmountValidator = new MaxValueDecimalValidator(Resx.SR.Card_Debit_AmountTooMuch, 0, @"^\d{1,15}$|^\d{1,15}(\.|\,)\d{0,2}$");
            _minAmountValidator = new MinValueDecimalValidator(Resx.SR.Card_Debit_AmountTooLow, 0, @"^\d{1,15}$|^\d{1,15}(\.|\,)\d{0,2}$");

            _amount.SetValidator(
                new DecimalValidator(Resx.SR.Validation_IncorrectValue, 0.01M, 0),
                _maxAmountValidator,
                _minAmountValidator
            );

            AddField(_amount);


            _cvv = new CvvField
            {
                Label = Resx.SR.Card_Attach_Cvv,
                Hint = Resx.SR.Card_Attach_Cvv_Hint
            };

            // Exactly three digits; whether the field is required is switched per card in
            // ChangeToPurses.
            _cvvValidator = new RegexValidator(@"^\d{3}$", Resx.SR.Validation_IncorrectValue);
            _cvv.SetValidator(_cvvValidator);

            AddField(_cvv);


            _purse = new PickerField
            {
                Label = Resx.SR.Card_Credit_Purse,
                Title = Resx.SR.Card_Credit_Purse_SelectorTitle,
                Hint = Resx.SR.Card_Debit_Purse_Hint
            };

            _purse.SetValidator(new PseudoPurseIdValidator(Resx.SR.Validation_IncorrectValue));
            AddField(_purse);

            _noPursesAlert = new LabelField
            {
                Label = Resx.SR.Card_Debit_NoPursesForThisCard,
                TextColor = Xamarin.Forms.Color.Red,
                Visible = false
            };
            AddField(_noPursesAlert);

            SubmitButtonText = Resx.SR.Card_Debit_Submit;
            // The form stays disabled until LoadData has filled the pickers and calls EnableForm.
            DisableForm();
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            // Only a forced refresh is passed through; every other mode is widened to Default, so the
            // three lists may come from cache.
            var refreshMode = mode == Api.Core.ApiRequestMode.Refresh ? mode : Api.Core.ApiRequestMode.Default;

            var wmPursesTask = _user.Purses.WmPurses.Load(refreshMode);
            var cardsTask = _user.Cards.Load(refreshMode);
            var psPursesTask = _user.Purses.PseudoPurses.Load(refreshMode);

            await Task.WhenAll(new[] { wmPursesTask, cardsTask, psPursesTask }).ConfigureAwait(true);

            var wmPurses = _user.Purses.WmPurses.ToList();
            var cards = _user.Cards.ToList();
            var psPurses = _user.Purses.PseudoPurses.ToList();

            // A card qualifies only if it allows debit and has a non-empty WmCurrency, since
            // purses are matched to cards by that currency.
            var debitableCards = cards.Where(x => x.CanDebit && !string.IsNullOrEmpty(x.WmCurrency)).ToList();

            if (debitableCards.Count == 0)
            {
                // With no qualifying card, loading fails with this message instead of showing an
                // empty form.
                throw new ViewModelInitException(Resx.SR.Card_Debit_YouHaveNoAppropriateCards);
            }

            // WM purses and pseudo purses are merged into one picker list.
            var purses = wmPurses.Select(x => new TelleTix.ViewModels.WmToPurse.PursePickerItem(x)).Union(psPurses.Select(x => new TelleTix.ViewModels.WmToPurse.PursePickerItem(x))).ToList();

            _allPurses = purses.Where(x => debitableCards.Any(c => c.WmCurrency == x.Currency)).OrderBy(x => x.PurseName).ToList();
            _purse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(_allPurses);
            if (Id > 0)
            {
                // Uses the same "Id_Type" value format as the card items below, e.g. Id 7 and Type
                // 2 give "7_2".
                _card.Value = $"{Id}_{Type}";
            }

            var cardItems = debitableCards.Select(x => new CardPickerItem
            {
                Text = x.GetCardSelectorText(),
                Value = $"{x.Id}_{x.Type}",
                Item = x
            }).ToList<PickerItem>();

            _card.UpdateValues(cardItems);
            _card.Changed += _card_Changed;

            if (!string.IsNullOrEmpty(ToPurseValue))
            {
                // Selects the first debitable card whose currency equals ToPurseValue's currency;
                // this overrides a card chosen from Id and Type.
                var card = debitableCards.FirstOrDefault(x => x.WmCurrency == ToPurseValue.GetCurrency());

                if (card != null)
                {
                    _card.Value = $"{card.Id}_{card.Type}";
                }

                // Non-null only when ToPurseValue matches a purse name in _allPurses; the result
                // is converted to the string form the picker stores.
                var purse = GetInitialPurse();

                if (purse != null)
                {
                    _purse.Value = (string)purse;
                }
            }

            // Applied here for the card selected after loading; later card changes reach both
            // methods through _card_Changed.
            ChangeToPurses();
            UpdateAmountHints();

            EnableForm();
        }

        private TalvoTor.Api.Core.PseudoPurses.PseudoPurseId GetInitialPurse()
        {
            var purse = _allPurses.FirstOrDefault(x => x.PurseName == ToPurseValue);
            if (purse != null)
            {
                // The system id is set to 0 and only the purse name is carried over from the
                // matched item.
                return new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(0, purse.PurseName);
            }

            return null;
        }

        private void _card_Changed(object sender, EventArgs e)
        {
            ChangeToPurses();
            UpdateAmountHints();
        }

        private void UpdateAmountHints()
        {
            // Without cards there is no selected item to index.
            if (_card.Values.Count == 0)
                return;

            // A selected item that is not a CardPickerItem yields null, and the hint and limits
            // are left unchanged.
            var card = (_card.Values[_card.SelectedIndex] as CardPickerItem)?.Item;

            if (card != null)
            {
                string template;
                // Limits apply only when both are positive, e.g. min 10, max 500 and fee 1 set the
                // validators to 10..500, MaxAmount to 500 and choose the amount-with-commission
                // template.
                if (card.MaxDebitAmount > 0 && card.MinDebitAmount > 0)
                {
                    _amount.HintVisible = true;
                    _maxAmountValidator.Max = card.MaxDebitAmount;
                    _minAmountValidator.Min = card.MinDebitAmount;
                    _amount.MaxAmount = card.MaxDebitAmount;
                    
                    template = card.DebitFee != 0 ? Resx.SR.Card_Debit_AmountHintAmountComissionTemlpate : Resx.SR.Card_Debit_AmountHintAmountTemlpate;
                }
                else
                {
                    _amount.HintVisible = false;
                    template = card.DebitFee != 0 ? Resx.SR.Card_Debit_AmountHintComissionTemlpate : "";
                }

                // Template placeholders map as {0} min, {1} max, {2} fee, {3} currency; an empty
                // template yields an empty hint.
                _amount.Hint = string.Format(template, card.MinDebitAmount, card.MaxDebitAmount, card.DebitFee, card.WmCurrency);
            }
        }
        private void ChangeToPurses()
        {
            if (_card.Values.Count == 0)
                return;

            var card = (_card.Values[_card.SelectedIndex] as CardPickerItem)?.Item;
            if (card != null)
            {
                var purses = _allPurses.Where(x => x.Currency == card.WmCurrency).ToList();
                // If the card's currency has no purse, the picker is hidden, the warning shown and
                // submission blocked.
                if (purses.Any())
                {
                    _noPursesAlert.Visible = false;
                    _purse.Visible = true;
                    _purse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(purses);
                    CanBeSubmitted = true;
                }
                else
                {
                    _noPursesAlert.Visible = true;
                    _purse.Visible = false;
                    CanBeSubmitted = false;
                }

                // The CVV is required and visible only for cards that debit with a security code.
                _cvvValidator.Required = card.DebitWithSecurityCode;
                _cvv.Visible = card.DebitWithSecurityCode;
            }
        }

        protected override async Task SubmitAction()
        {
            var item = _card.Values[_card.SelectedIndex] as CardPickerItem;
            var card = item!.Item;
            // The purse picker value is parsed back into a system id and purse name for the
            // request.
            var purseId = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(_purse.Value);
            var req = new TalvoTorWebModelsCardDebitCardDebitInitiateModel
            {
                Purse = purseId.Name,
                PseudoPurseSystemId = purseId.SystemId,
                SecurityCode = _cvv.Value,
                Amount = global::App.Utils.StringParser.ParseDecimal(_amount.Value, 0)
            };

            var res = await _user.Cards.CardDebitInitiate(card.Id, card.Type, req).ConfigureAwait(true);
            if (res.Is3dsConfirmationRequired)
            {
                // The confirm page loads the bank redirect URL, watches for the callback URL and,
                // on success, removes this form.
                await Navigation.PushAsync<CardDebit.Confirm>((vm, page) =>
                {
                    vm.Source = new Xamarin.Forms.UrlWebViewSource
                    {
                        Url = res.RedirectUrl
                    };
                    vm.CallbackUri = res.CallbackUrl;
                    vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));
                }).ConfigureAwait(true);

                // Re-enabled so the form is usable again if the user returns from the confirm
                // page.
                EnableForm();
            }
            else
            {
                // The server's message is shown when present, otherwise a generic success text.
                var msg = string.IsNullOrWhiteSpace(res.ResultMessage) ? Resx.SR.Card_Debit_SuccessResult : res.ResultMessage;
                Dialogs.Toast(msg);
                await Navigation.RemoveAsync(this, true).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Carries the card model, so UpdateAmountHints, ChangeToPurses and SubmitAction can read
        /// it from the selected picker entry.
        /// </summary>
        public class CardPickerItem : PickerItem
        {
            public TalvoTorWebModelsCardsCard Item { get; set; }
        }
    }
}
