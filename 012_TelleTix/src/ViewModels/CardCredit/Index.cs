/*
 * Lets the user credit one of their cards from a purse by issuing a credit invoice for the card
 * and then paying it. LoadData fetches purses, pseudo-purses and cards at the same time, fills the
 * card picker, and limits the purse picker to purses with a positive balance in the card's
 * currency. Changing the card or the purse recomputes the amount limits, validators and fee hint.
 * SubmitAction either routes to the unpaid previous invoice or starts payment and opens the
 * confirmation view. The change handlers and SubmitAction read the picker and purse lists that
 * only LoadData fills.
 */
using SR = Resx.SR;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using App.Core.Exceptions;
using App.Core.Validation;
using IO.Swagger.Model;
using TelleTix.Extensions;
using Xamarin.Forms;
using TelleTix.Core.Model;
using ApiRequestMode = Api.Core.ApiRequestMode;
using App.Core.Model;
using App.Utils.Extensions;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Validation;
using TelleTix.Pages;
using TelleTix.ViewModels.IncomeInvoices;
using TelleTix.ViewModels.WmToPurse;
using TalvoTor.Api.Core.PseudoPurses;
using App.Utils;
using Resx;

namespace TelleTix.ViewModels.CardCredit
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly PickerField _card;
        private readonly PickerField _purse;
        private readonly LabelField _noPursesAlert;
        private readonly HintedMaxAmountField _amount;
        /// <summary>
        /// Kept as fields so UpdateAmountHints can move Max and Min after construction.
        /// </summary>
        private readonly MaxValueDecimalValidator _maxAmountValidator;
        private readonly MinValueDecimalValidator _minAmountValidator;
        
        /// <summary>
        /// Purses with a positive balance, the source for the purse picker; _allPurses also keeps
        /// empty ones for looking up the selected purse.
        /// </summary>
        private List<PursePickerItem> _notEmptyPurses;
        private List<PursePickerItem> _allPurses;

        /// <summary>
        /// Id and Type are combined as "Id_Type" in LoadData to preselect a card, so they must be
        /// set before loading.
        /// </summary>
        public int Id { get; set; }
        public int Type { get; set; }

        public Index(QuaritroUserModel user)
        {
            UseCached = true;
            
            _user = user;

            Title = SR.Card_Credit_Title;
            _card = new PickerField
            {
                Label = SR.Card_Credit_Card,
                Title = SR.Card_Credit_Card_SelectorTitle
            };
            AddField(_card);
            _purse = new PickerField
            {
                Label = SR.Card_Credit_Purse,
                Title = SR.Card_Credit_Purse_SelectorTitle
            };
            _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(_purse);
            _noPursesAlert = new LabelField
            {
                Label = SR.Card_Credit_NoPursesForThisCard,
                TextColor = Color.Red,
                Visible = false
            };
            AddField(_noPursesAlert);
            _amount = new HintedMaxAmountField()
            {
                Label = SR.Card_Credit_Amount,
                Value = ""
            };
            // The pattern accepts up to 15 integer digits, optionally followed by a dot or comma
            // and up to two decimals; both limits start at 0 and are set once a card is selected.
            _maxAmountValidator = new MaxValueDecimalValidator(SR.Card_Debit_AmountTooMuch, 0, "^\\d{1,15}$|^\\d{1,15}(\\.|\\,)\\d{0,2}$");
            _minAmountValidator = new MinValueDecimalValidator(SR.Card_Debit_AmountTooLow, 0, "^\\d{1,15}$|^\\d{1,15}(\\.|\\,)\\d{0,2}$");
            // Submission parses the value with ParseInt, so the amount is also checked as an
            // integer.
            _amount.SetValidator(new IntegerValidator(SR.Validation_IncorrectValue, 1), _maxAmountValidator, _minAmountValidator);
            
            _amount.Hint = SR.Card_Credit_Amount_Hint;
            
            AddField(_amount);

            SubmitButtonText = SR.Card_Credit_Card_IssueInvoice;
            // Stays disabled until LoadData has filled the pickers.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Any mode other than Refresh is treated as Default.
            mode = mode == ApiRequestMode.Refresh ? ApiRequestMode.Refresh : ApiRequestMode.Default;
            
            var purses = _user.Purses.WmPurses.Load(mode);
            var cards = _user.Cards.Load(mode);
            var psPurses = _user.Purses.PseudoPurses.Load(mode);
            // ConfigureAwait(true) resumes on the captured context, so the fields and pickers
            // below are updated there.
            await Task.WhenAll(purses, cards, psPurses).ConfigureAwait(true);

            var wmPurses = _user.Purses.WmPurses.ToList();
            var pPurses = _user.Purses.PseudoPurses.ToList();
            // Only cards that allow credit and have a currency are offered; the currency is used
            // to filter purses.
            var allCards = _user.Cards.ToList().Where(x => x.CanCredit && !string.IsNullOrEmpty(x.WmCurrency)).ToList(); 

            if (allCards.Count == 0)
            {
                throw new ViewModelInitException(SR.Card_Credit_YouHaveNoAppropriateCards);
            }
            
            // Transitional purses and purses of type 122 are excluded; Union also drops items that
            // PursePickerItem treats as equal.
            _allPurses = wmPurses
                .Where(x => x.Type != TalvoTorWebModelsPursesPurseExtensions.TransitionalPurseType && x.Type != (TalvoTorWebModelsPursesPurse.TypeEnum)122)
                .Select(x => new PursePickerItem(x))
                .Union(pPurses.Select(x => new PursePickerItem(x)))
                .ToList();
                
            // An empty purse stays in _allPurses but cannot be picked.
            _notEmptyPurses = _allPurses.Where(x => x.Amount > 0).ToList();

            if (_notEmptyPurses.Count == 0)
            {
                throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);
            }
            _purse.Values = new ObservableCollection<PickerItem>(_notEmptyPurses);
            _purse.Changed += _purse_Changed;

            // Built the same way as each item's Value below, e.g. Id 15 and Type 2 give "15_2".
            _card.Value = $"{Id}_{Type}";
            _card.UpdateValues(allCards.Select(x => new CardPickerItem()
            {
                Text = x.GetCardSelectorText(),
                Value = $"{x.Id}_{x.Type}",
                Item = x
            }).ToList<PickerItem>());
            _card.Changed += _card_Changed;

            // Purses are filtered first, so the hint computation sees the purse list for the
            // preselected card's currency.
            ChangeToPurses();
            UpdateAmountHints();
            EnableForm();
        }

        private void _card_Changed(object sender, EventArgs e)
        {
            ChangeToPurses();
            UpdateAmountHints();
        }
        
        private void _purse_Changed(object sender, EventArgs e)
        {
            UpdateAmountHints();
        }

        private void UpdateAmountHints()
        {
            // The card model comes from the CardPickerItem at the picker's selected index.
            var card = (_card.Values[_card.SelectedIndex] as CardPickerItem)!.Item;
            // If no purse matches the picker value, the maximum falls back to 0.
            var purse = _allPurses.FirstOrDefault(x => x.Value == _purse.Value);

            if (card == null)
            {
                return;
            }
            var maxAmount = purse?.MaxSendAmount ?? 0;

            var hasFee = card.CreditFee > 0 || card.CreditFixFee > 0;
            string feeText = null;
            if (hasFee)
            {
                if (card.CreditFixFee > 0)
                {
                    feeText = card.CreditFixFee.FormatDecimal() + " " + card.WmCurrency;
                }

                if (card.CreditFee > 0)
                {
                    // With both fees, the text is the fixed fee with currency, then " + ", then
                    // the percentage.
                    feeText = (feeText + " + " + card.CreditFee.FormatDecimal() + "%").TrimEnd('+', ' ');
                }

                // The purse's maximum is recomputed so the amount plus the fixed and percentage
                // fees fits the balance.
                maxAmount = purse?.GetMaxSendAmountWithFee(card.CreditFixFee, card.CreditFee) ?? 0;
            }
            
            var amount = maxAmount;
            string hintString;
            // Card limits apply only when both are set. Example: purse max 300, card max 500 and
            // min 100 give 300; purse max 50 is below the minimum, so the amount becomes 0 and the
            // hint is hidden.
            if (card.MaxCreditAmount > 0 && card.MinCreditAmount > 0)
            {
                amount = Math.Min(card.MaxCreditAmount, amount);
                if (amount < card.MinCreditAmount)
                {
                    amount = 0;
                }

                _amount.HintVisible = amount > 0;
                _minAmountValidator.Min = card.MinCreditAmount;
                hintString = hasFee ? SR.Card_Debit_AmountHintAmountComissionTemlpate : SR.Card_Debit_AmountHintAmountTemlpate;
            }
            else
            {
                _amount.HintVisible = false;
                // Without card limits the minimum falls back to 1.
                _minAmountValidator.Min = 1;
                hintString = hasFee ? SR.Card_Debit_AmountHintComissionTemlpate : "";
            }
            
            _maxAmountValidator.Max = amount;
            _amount.MaxAmount = amount;
            // Arguments are passed as min, max, fee text, currency for the chosen template to use;
            // an empty template gives an empty hint.
            _amount.Hint = string.Format(hintString, card.MinCreditAmount, card.MaxCreditAmount, feeText, card.WmCurrency);
        }
        
        private void ChangeToPurses()
        {
            var card = (_card.Values[_card.SelectedIndex] as CardPickerItem)!.Item;
            if (card != null)
            {
                // Only non-empty purses in the card's currency are offered.
                var notEmptyFilteredPurses = _notEmptyPurses.Where(x => x.Currency == card.WmCurrency).ToList();
                if (notEmptyFilteredPurses.Any())
                {
                    _noPursesAlert.Visible = false;
                    _purse.Visible = true;
                    _purse.Values = new ObservableCollection<PickerItem>(notEmptyFilteredPurses);
                    CanBeSubmitted = true;
                }
                else
                {
                    // With no matching purse the alert replaces the purse picker and submission is
                    // blocked; the picker keeps its previous values.
                    _noPursesAlert.Visible = true;
                    _purse.Visible = false;
                    CanBeSubmitted = false;
                }
            }
        }
        
        
        /// <summary>
        /// Issues the invoice for the selected card, then branches on whether an earlier invoice is
        /// still unpaid.
        /// </summary>
        protected override async Task SubmitAction()
        {
            var card = (_card.Values[_card.SelectedIndex] as CardPickerItem)!.Item;
            var data = new TalvoTorWebModelsCardCreditCardCreditModel()
            {
                Amount = StringParser.ParseInt(_amount.Value),
                Type = card.Type,
            };
            // The purse picker value is parsed to get the system id and purse name used below.
            var ppi = new PseudoPurseId(_purse.Value);
            var res = await _user.Cards.IssueCardCreditInvoice(card.Id, data);
            if (res.PreviousInvoiceNotPaid)
            {
                await Dialogs.Alert(SR.Card_Credit_PreviousInvoiceNotPaid);

                // Opens the details of the invoice id the service returned, in the selected
                // purse's system.
                await Navigation.PushAsync<Details>((v, page) =>
                {
                    v.SystemId = ppi.SystemId;
                    v.Id = res.Id;
                }, false).ConfigureAwait(true);
            }
            else
            {
                var model = new TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel();
                model.FromPurse = ppi.Name;
                model.InvoiceId = res.Id;
                model.SecurityData = GetSecurityData();
                // Starts paying the new invoice from the chosen purse; the returned operation id
                // and confirmation methods go to the confirmation view.
                var invoiceRes = await _user.PayInvoice.Initiate(model, ppi.SystemId).ConfigureAwait(true);

                await Navigation.PushAsync<ViewModels.CardCredit.Confirm>((vm, page) =>
                {
                    vm.ConfirmationMethods = invoiceRes.ConfirmationMethods.ToConfirmationMethods();
                    vm.Card = card;
                    vm.InvoiceId = res.Id;
                    vm.OperationId = invoiceRes.OperationId;
                    // True only when the security data carried a push registration id.
                    vm.PushRegIdSent = !string.IsNullOrEmpty(model.SecurityData?.PushRegId);
                    // On success this form is removed from navigation, then this view model's own
                    // success callbacks run.
                    vm.AddSuccessCallback(() => Navigation.RemoveAsync<Index>(this, false));
                    vm.AddSuccessCallback(SuccessCallbacks);
                }, false).ConfigureAwait(true);
            }
            EnableForm();
        }

        /// <summary>
        /// Carries the card model so the selection handlers and submission can read it from the
        /// selected item.
        /// </summary>
        public class CardPickerItem : PickerItem
        {
            public TalvoTorWebModelsCardsCard Item { get; set; }
        }
    }
}
