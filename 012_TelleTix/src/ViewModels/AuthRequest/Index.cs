/*
 * Form view model for sending an authorization request to the identifier in Wmid, with optional
 * personal details attached. The constructor builds a receiver field, a message field and a hidden
 * block of four checkboxes, then leaves the form disabled. LoadData fills these from the user's
 * own profile, showing only the checkboxes that have a value, and then enables the form.
 * SubmitAction packs the ticked boxes into a flags value and sends the request. Depending on
 * OpenMsgDetails, it then opens the new message and removes itself from navigation.
 */
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.AuthRequest
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        /// <summary>
        /// Read both when loading, for display, and when submitting, as the send target, so it must
        /// be set before LoadData runs.
        /// </summary>
        public string Wmid { get; set; }

        /// <summary>
        /// Defaults to true, so a successful send normally opens the details page for the returned
        /// message id.
        /// </summary>
        public bool OpenMsgDetails { get; set; } = true;

        readonly QuaritroUserModel _user;
        readonly TextDisplayField _receiver;
        readonly TextDisplayField _message;
        readonly CheckBoxField _name;
        readonly CheckBoxField _email;
        readonly CheckBoxField _phone;
        readonly CheckBoxField _address;
        /// <summary>
        /// Holds the section header and all four checkboxes, so the whole block can be hidden when
        /// the profile offers nothing to include.
        /// </summary>
        readonly CompositeFormPart _includeData;

        public Index(QuaritroUserModel user)
        {
            _user = user;
            Title = Resx.SR.AuthRequest_Create_Title;

            _receiver = new TextDisplayField { Label = Resx.SR.AuthRequest_Create_Receiver };
            AddField(_receiver);

            _message = new TextDisplayField { Label = Resx.SR.AuthRequest_Create_Message };
            AddField(_message);

            _includeData = new CompositeFormPart { Visible = false };
            _includeData.AddField(new SectionHeaderField() {Label = Resx.SR.AuhtRequest_Create_IncludeAdditionalInfo});
            _name = new CheckBoxField();
            _includeData.AddField(_name);
            _email = new CheckBoxField();
            _includeData.AddField(_email);
            _phone = new CheckBoxField();
            _includeData.AddField(_phone);
            _address = new CheckBoxField();
            _includeData.AddField(_address);
            AddField(_includeData);

            // Stays disabled until LoadData has filled the labels.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            _receiver.Value = Wmid;
            _message.Value = Resx.SR.AuthRequest_Create_Text;

            var info = await _user.SelfInfo.Get().ConfigureAwait(true);
            _name.Label = info.GetFullName();
            // The label is assigned first because visibility is derived from it; an empty full
            // name hides the checkbox.
            _name.Visible = !string.IsNullOrEmpty(_name.Label);
            _address.Label = info.GetFullAddress();
            _address.Visible = !string.IsNullOrEmpty(_address.Label);
            _email.Visible = !string.IsNullOrEmpty(info.Email);
            _email.Label = info.Email;
            _phone.Visible = !string.IsNullOrEmpty(info.Phone);
            _phone.Label = info.Phone;

            // The section shows if any one checkbox is visible; for example, a profile with only a
            // phone number shows the header plus one checkbox.
            _includeData.Visible = _name.Visible || _address.Visible || _email.Visible || _phone.Visible;

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
 #pragma warning disable CS0618 // Type or member is obsolete
            // Bit values are name 1, phone 2, email 4 and address 8; ticking name and address
            // gives 1 | 8 = 9.
            var include = (_name.Value ? 1 : 0) |
                (_email.Value ? 4 : 0) |
                (_phone.Value ? 2 : 0) |
                (_address.Value ? 8 : 0);
#pragma warning restore CS0618 // Type or member is obsolete

            var res = await _user.RecentMessages.SendAuthRequest(Wmid, (Api.Portable.Core.AuthorizationRequestIncludeData)include).ConfigureAwait(true);

            if (OpenMsgDetails)
            {
                // The details page is pushed before this form is removed, with the returned id
                // assigned to it.
                await Navigation.PushAsync((Messages.Details vm, Xamarin.Forms.Page page) => vm.Id = res).ConfigureAwait(true);
            }
            await Navigation.RemoveAsync(this).ConfigureAwait(false);
        }
    }
}
