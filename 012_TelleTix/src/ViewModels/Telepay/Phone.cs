using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Contacts;
using App.Core.Extensions;
using App.Core.Popup;
using App.Core.Validation;
using App.Utils.Extensions;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using Xamarin.Forms;
using static Xamarin.Essentials.Permissions;

namespace TelleTix.ViewModels.Telepay
{
    /// <summary>
    /// Mobile top-up: the user enters a phone number (or picks a contact); the server names the
    /// operator and account for it, and the payment goes on in Pay.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Phone : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly IContactService _contacts;
        private readonly IPermissions _permissions;
        private readonly HintedInputField _phone;

        public Phone(QuaritroUserModel user, IContactService contacts, IPermissions permissions)
        {
            _user = user;
            _contacts = contacts;
            _permissions = permissions;
            Title = SR.Telepay_Operators_Phone;

            _phone = new HintedInputField
            {
                Label = SR.Pay_Index_Phone,
                MaxLength = 20,
                KeyboardType = Keyboard.Telephone,
                ButtonText = SR.Telepay_Index_SelectContact,
                ButtonAction = new Action(async () => await PickContact().ConfigureAwait(false))
            };
            _phone.SetValidator(new PhoneNumberValidator(true, SR.Validation_IncorrectValue));
            AddField(_phone);

            SubmitButtonText = SR.Telepay_Pay_Send;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await _user.SelfInfo.Load(mode).ConfigureAwait(true);
            // The user's own number is offered first.
            if (string.IsNullOrEmpty(_phone.Value))
                _phone.Value = _user.SelfInfo.Data?.Phone;
            _phone.Focus();
            EnableForm();
        }

        private async Task PickContact()
        {
            if (!await _permissions.CheckPermissions(new ContactsRead(), SR.Telepay_Index_ContactsPermissionReason).ConfigureAwait(true))
                return;

            var items = await _contacts.GetPickerItems(v => _phone.Value = v).ConfigureAwait(true);
            await Resolver.Resolve<IPopupDialogs>()
                .Picker(new PickerSettings { SearchVisible = true, Title = SR.Telepay_Index_SelectContact, Items = items })
                .ConfigureAwait(false);
        }

        protected override async Task SubmitAction()
        {
            var res = await _user.Telepay.GetPhoneContractor(_phone.Value.CleanPhoneNumber()).ConfigureAwait(true);

            await Navigation.PushAsync<Pay>((vm, page) =>
            {
                vm.PayDataSource = new PayDataSource(res.Contractor, res.Account);
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
            }).ConfigureAwait(true);
            EnableForm();
        }
    }
}
