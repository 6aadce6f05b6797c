using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Validation;
using App.Utils;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.PseudoPurses;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CardCredit
{
    /// <summary>
    /// Withdraws from a purse to any card given by its number: the server issues an invoice for
    /// the amount, which the user then pays in WmsConfirm.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class WmsIndex : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly PickerField _purse;
        private readonly CreditCardNumberField _number;
        private readonly HintedMaxAmountField _amount;
        private readonly MaxValueDecimalValidator _maxAmount;

        /// <summary>
        /// The purse to withdraw from, as the menu names it.
        /// </summary>
        public string PurseValue { get; set; }

        public WmsIndex(QuaritroUserModel user)
        {
            _user = user;
            UseCached = true;
            Title = SR.Card_Credit_Title;

            _purse = new PickerField { Label = SR.Card_Credit_Purse, Title = SR.Card_Credit_Purse_SelectorTitle };
            _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            _purse.Changed += (s, e) => SetMaxAmount();
            AddField(_purse);

            _number = new CreditCardNumberField
            {
                Label = SR.TopupFromCard_Index_Number,
                KeyboardType = Keyboard.Numeric,
                Placeholder = SR.Card_Attach_Number_Placeholder,
                MaxLength = 19
            };
            _number.SetValidator(new CreditCardNumberValidator(SR.Validation_IncorrectValue), new RegexValidator(@"^\d{12,19}$", SR.Validation_IncorrectValue, true));
            AddField(_number);

            _amount = new HintedMaxAmountField { Label = SR.Card_Credit_Amount, Hint = SR.Card_Credit_Amount_Hint };
            _maxAmount = new MaxValueDecimalValidator(SR.Card_Debit_AmountTooMuch, 0);
            _amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01M), _maxAmount);
            AddField(_amount);

            SubmitButtonText = SR.Card_Credit_Card_IssueInvoice;
            DisableForm();
        }

        private System.Collections.Generic.List<PursePickerItem> _purses;

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await Task.WhenAll(_user.Purses.WmPurses.Load(mode), _user.Purses.PseudoPurses.Load(mode)).ConfigureAwait(true);
            _purses = _user.Purses.WmPurses.Select(x => new PursePickerItem(x))
                .Union(_user.Purses.PseudoPurses.Select(x => new PursePickerItem(x)))
                .Where(x => x.Amount > 0)
                .ToList();
            if (_purses.Count == 0)
                throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);

            _purse.Values = new ObservableCollection<PickerItem>(_purses);
            if (!DataInitiated)
            {
                var preset = _purses.FirstOrDefault(x => x.PurseName == PurseValue || x.Value == PurseValue);
                if (preset != null)
                    _purse.Value = preset.Value;
            }
            SetMaxAmount();
            EnableForm();
        }

        private void SetMaxAmount()
        {
            var p = _purses?.FirstOrDefault(x => x.Value == _purse.Value);
            if (p == null)
                return;
            _maxAmount.Max = p.MaxSendAmount;
            _amount.MaxAmount = p.MaxSendAmount;
        }

        protected override async Task SubmitAction()
        {
            var from = new PseudoPurseId(_purse.Value);
            var res = await _user.Cards.InitiateWithdrawToCard(new TalvoTorWebModelsCardCreditWithdrawToCardModel
            {
                Number = _number.Value,
                Amount = StringParser.ParseDecimal(_amount.Value),
                Purse = from.Name,
                SystemId = from.SystemId
            }).ConfigureAwait(true);

            // An earlier invoice still unpaid is shown instead of a new one.
            if (res.PreviousInvoiceNotPaid)
            {
                await Dialogs.Alert(SR.Card_Credit_PreviousInvoiceNotPaid).ConfigureAwait(true);
                await Navigation.PushAsync<IncomeInvoices.Details>((v, page) =>
                {
                    v.Id = res.Id;
                    v.SystemId = res.SystemId;
                }, false).ConfigureAwait(true);
                EnableForm();
                return;
            }

            var model = new TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel
            {
                FromPurse = from.Name,
                InvoiceId = res.Id,
                SecurityData = GetSecurityData()
            };
            var pay = await _user.PayInvoice.Initiate(model, from.SystemId).ConfigureAwait(true);

            await Navigation.PushAsync<WmsConfirm>((vm, page) =>
            {
                vm.Card = _number.Value;
                vm.InvoiceId = res.Id;
                vm.SystemId = res.SystemId;
                vm.ConfirmationMethods = pay.ConfirmationMethods;
                vm.OperationId = pay.OperationId;
                vm.PushRegIdSent = !string.IsNullOrEmpty(model.SecurityData?.PushRegId);
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
                vm.AddSuccessCallback(SuccessCallbacks);
            }, false).ConfigureAwait(true);
            EnableForm();
        }
    }
}
