using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CryptoWithdraw
{
    /// <summary>
    /// Withdraws from a crypto purse to a blockchain address. The server gives the fee and amount
    /// limits for the address; the withdrawal becomes an invoice the user pays in PayInvoice.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly PickerField _purse;
        private readonly HintedInputField _address;
        private readonly InputField _amount;
        private readonly SwitchField _useMinFee;
        private readonly InputField _fee;
        private readonly SwitchField _save;
        private readonly InputField _addressName;
        private readonly InputField _details;
        private List<TalvoTorWebModelsPursesPurse> _purses;

        /// <summary>
        /// The purse to withdraw from, as the menu names it.
        /// </summary>
        public string PurseValue { get; set; }

        /// <summary>
        /// The currency of a scanned address; its purse is chosen.
        /// </summary>
        public string WmCurrency { get; set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            UseCached = true;
            Title = SR.CryptoWithdraw_Index_Title;

            _purse = new PickerField { Label = SR.Transaction_Create_FromPurse, Title = SR.Transaction_Create_FromPurse_Selector_Title };
            AddField(_purse);

            _address = new HintedInputField
            {
                Label = SR.CryptoWithdraw_Index_To,
                Placeholder = SR.CryptoWithdraw_Index_Address,
                Hint = SR.CryptoWithdraw_Index_AddressHint,
                ButtonText = SR.CryptoWithdraw_Index_StoredAddresses,
                ButtonAction = new Action(async () => await PickStoredAddress().ConfigureAwait(false))
            };
            _address.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 10, 200, false));
            AddField(_address);

            _amount = new InputField { Label = SR.CryptoWithdraw_Index_Amount, KeyboardType = Keyboard.Numeric };
            _amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.00000001M));
            AddField(_amount);

            _useMinFee = new SwitchField { Label = SR.CryptoWithdraw_Index_UseMinFee, Hint = SR.CryptoWithdraw_Index_UseMinFeeHint };
            _useMinFee.Changed += (s, e) => _fee.Visible = !_useMinFee.Value;
            AddField(_useMinFee);

            _fee = new InputField { Label = SR.CryptoWithdraw_Index_Fee, KeyboardType = Keyboard.Numeric };
            AddField(_fee);

            _save = new SwitchField { Label = SR.CryptoWithdraw_Index_SaveAddress };
            _save.Changed += (s, e) => _addressName.Visible = _save.Value;
            AddField(_save);

            _addressName = new InputField { Label = SR.CryptoWithdraw_Index_AddressName, Visible = false };
            AddField(_addressName);

            _details = new InputField { Label = SR.CryptoWithdraw_Index_Details };
            AddField(_details);

            SubmitButtonText = SR.Transaction_Create_Send;
            DisableForm();
        }

        /// <summary>
        /// Puts a scanned address in the form; text is what was scanned.
        /// </summary>
        public void TrySetAddress(string address, string text)
        {
            if (string.IsNullOrEmpty(address))
                Dialogs.Toast(SR.CryptoWithdraw_Index_InvalidScannedText, 2000);
            else
                _address.Value = address;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await _user.Purses.WmPurses.Load(mode).ConfigureAwait(true);
            _purses = _user.Purses.WmPurses.Where(x => x.CanCryptoWithdraw).ToList();
            if (_purses.Count == 0)
                throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);

            _purse.Values = new ObservableCollection<PickerItem>(_purses.Select(x => new PickerItem { Text = x.GetPurseSelectorText(), Value = x.PurseName }));
            if (!DataInitiated)
            {
                var preset = _purses.FirstOrDefault(x => x.PurseName == PurseValue)
                             ?? _purses.FirstOrDefault(x => x.Currency == WmCurrency)
                             ?? _purses[0];
                _purse.Value = preset.PurseName;
            }
            EnableForm();
        }

        private async Task PickStoredAddress()
        {
            var ds = _user.Purses.WmPurses.StoredWithdrawAddresses(_purse.Value);
            await ds.Load(ApiRequestMode.Default).ConfigureAwait(true);
            var stored = ds.ToList();
            if (stored.Count == 0)
                return;

            var name = await Dialogs.ActionSheet(SR.CryptoWithdraw_Index_StoredAddresses, SR.Alert_Confirm_Cancel,
                stored.Select(x => string.IsNullOrEmpty(x.Name) ? x.Address : x.Name).ToArray()).ConfigureAwait(true);
            var picked = stored.FirstOrDefault(x => x.Name == name || x.Address == name);
            if (picked != null)
                _address.Value = picked.Address;
        }

        protected override async Task SubmitAction()
        {
            var purse = _purses.First(x => x.PurseName == _purse.Value);
            var amount = StringParser.ParseDecimal(_amount.Value);
            if (amount > purse.Amount)
            {
                await Dialogs.Alert(SR.CryptoWithdraw_Index_PaymentAmountMoreThanBalance).ConfigureAwait(true);
                EnableForm();
                return;
            }

            var options = await _user.Purses.WmPurses.GetWithdrawOptions(purse.PurseName,
                new TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel { Amount = amount, Address = _address.Value }).ConfigureAwait(true);
            var option = options?.Options?.FirstOrDefault();
            if (option == null)
                throw new ViewModelInitException(SR.ViewModelInitException_DefaultMessage);

            var fee = _useMinFee.Value ? option.MinFee : StringParser.ParseDecimal(_fee.Value, option.RecommendedFee);
            string problem = null;
            if (amount < option.MinAmount) problem = SR.CryptoWithdraw_Index_AmountTooLow;
            else if (option.MaxAmount > 0 && amount > option.MaxAmount) problem = SR.CryptoWithdraw_Index_AmountTooMuch;
            else if (fee < option.MinFee) problem = SR.CryptoWithdraw_Index_FeeTooLow;
            else if (option.MaxFee > 0 && fee > option.MaxFee) problem = SR.CryptoWithdraw_Index_FeeTooMuch;
            if (problem != null)
            {
                await Dialogs.Alert(problem).ConfigureAwait(true);
                EnableForm();
                return;
            }

            // A fee close to the amount itself is allowed, but only after the user agrees.
            if (fee * 2 >= amount && !await Dialogs.Confirm(SR.CryptoWithdraw_Index_FeeComparableToAmount).ConfigureAwait(true))
            {
                EnableForm();
                return;
            }

            var address = string.IsNullOrEmpty(options.NormalizedAddress) ? _address.Value : options.NormalizedAddress;
            var res = await _user.Purses.WmPurses.InitiateWithdraw(purse.PurseName, address, new TalvoTorWebModelsCryptoWithdrawWithdrawModel
            {
                WithdrawType = option.WithdrawType,
                Fee = fee,
                Amount = amount,
                AddressName = _save.Value ? _addressName.Value : null,
                Details = _details.Value
            }).ConfigureAwait(true);

            await Navigation.PushAsync<PayInvoice.Index>((vm, page) =>
            {
                vm.Id = res.InvoiceId;
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
                vm.AddSuccessCallback(SuccessCallbacks);
            }, false).ConfigureAwait(true);
            EnableForm();
        }
    }
}
