using System.Collections.Generic;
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

namespace TelleTix.ViewModels.CardDebit
{
    /// <summary>
    /// Tops up a purse from any card given by number and expiry; the server books the operation
    /// at once and its details open.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class WmsIndex : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly PickerField _purse;
        private readonly CreditCardNumberField _number;
        private readonly CardExpiryInputField _expiry;
        private readonly InputField _amount;
        private List<PursePickerItem> _purses;

        /// <summary>
        /// The purse to top up, as the menu names it.
        /// </summary>
        public string PurseValue { get; set; }

        public WmsIndex(QuaritroUserModel user)
        {
            _user = user;
            UseCached = true;
            Title = SR.Card_Debit_Title;

            _purse = new PickerField { Label = SR.Card_Credit_Purse, Title = SR.Card_Credit_Purse_SelectorTitle, Hint = SR.Card_Debit_Purse_Hint };
            _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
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

            _expiry = new CardExpiryInputField { Label = SR.Card_Attach_Expiry, Hint = SR.Card_Attach_Expiry_Hint };
            AddField(_expiry);

            _amount = new InputField { Label = SR.Card_Debit_Amount, KeyboardType = Keyboard.Numeric };
            _amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01M));
            AddField(_amount);

            SubmitButtonText = SR.Card_Debit_Submit;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await Task.WhenAll(_user.Purses.WmPurses.Load(mode), _user.Purses.PseudoPurses.Load(mode)).ConfigureAwait(true);
            _purses = _user.Purses.WmPurses.Select(x => new PursePickerItem(x))
                .Union(_user.Purses.PseudoPurses.Select(x => new PursePickerItem(x)))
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
            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            var to = new PseudoPurseId(_purse.Value);
            var res = await _user.Cards.InitiateReplenishFromCard(new TalvoTorWebModelsCardDebitReplenishFromCardModel
            {
                Number = _number.Value,
                ExpiryMonth = _expiry.MonthValue,
                ExpiryYear = _expiry.YearValue,
                Amount = StringParser.ParseDecimal(_amount.Value),
                Purse = to.Name,
                SystemId = to.SystemId
            }).ConfigureAwait(true);

            Dialogs.Toast(SR.Card_Debit_SuccessResult, 2000);
            await Navigation.PushAsync<Transactions.Details.Index>((vm, page) =>
            {
                vm.Id = res.Id;
                vm.PseudoPurse = new PseudoPurseId(res.SystemId, to.Name);
            }, false).ConfigureAwait(true);
            await Navigation.RemoveAsync(this, false).ConfigureAwait(true);
            await GetSuccessCallback().ConfigureAwait(true);
        }
    }
}
