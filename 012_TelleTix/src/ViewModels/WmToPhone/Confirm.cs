/*
 * View model for the confirmation page of a transfer to a phone number. The constructor lays out
 * read-only receiver and detail rows, adds the Confirmation part, and keeps the form disabled with
 * its main action hidden. LoadData starts the vendor check for OperationId and loads the transfer
 * details through ConfirmModel. It formats the amount and commissions, matches the phone against
 * device contacts when permission is granted, and fills the optional recipient rows. Only after
 * that does it start confirmation. CompleteOperation finishes the operation on the server, queues
 * a transaction check-in event and opens the resulting transaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Contacts;
using App.Core.Extensions;
using App.Core.Model;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Location;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Models.WmToPhone;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmToPhone
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : ConfirmableFormViewModel
    {
        private readonly IContactService _contacts;
        private readonly IPermissions _permissions;
        private readonly QuaritroUserModel _user;
        private readonly OneRowTextDisplayField _fromPurse;
        private readonly OneRowTextDisplayField _toPhone;
        private readonly OneRowTextDisplayField _amount;
        private readonly OneRowTextDisplayField _comment;
        private readonly OneRowTextDisplayField _wmid;
        private readonly OneRowTextDisplayField _toPurse;
        private readonly OneRowTextDisplayField _name;
        /// <summary>
        /// Shows the contact's photo next to their name; used instead of _contactName whenever the
        /// matched contact has a thumbnail.
        /// </summary>
        private readonly ImageOneRowTextDisplayField _contact;
        private readonly OneRowTextDisplayField _contactName;

        public Confirm(AppModel appModel, IContactService contacts, IPermissions permissions, QuaritroUserModel user) : base(user.Confirmation, appModel)
        {
            _contacts = contacts;
            _permissions = permissions;
            _user = user;
            Title = SR.Transaction_Confirm_Title;

            AddField(new SectionHeaderField { Label = SR.Transaction_Confirm_Receiver });

            _contact = new ImageOneRowTextDisplayField { Visible = false };
            AddField(_contact);

            _contactName = new OneRowTextDisplayField { Label = SR.WmToPhone_Confirm_ContactName, Visible = false };
            AddField(_contactName);

            _toPhone = new OneRowTextDisplayField { Label = SR.WmToPhone_Confirm_ToPhone };
            AddField(_toPhone);

            _name = new OneRowTextDisplayField { Label = SR.WmToPhone_Confirm_Name, Visible = false };
            AddField(_name);

            _wmid = new OneRowTextDisplayField { Label = SR.WmToPhone_Confirm_Wmid, Visible = false };
            AddField(_wmid);

            _toPurse = new OneRowTextDisplayField { Label = SR.WmToPhone_Confirm_Purse, Visible = false };
            AddField(_toPurse);

            AddField(new SectionHeaderField { Label = SR.Transaction_Confirm_Details });
            _fromPurse = new OneRowTextDisplayField { Label = SR.Transaction_Create_FromPurse };
            AddField(_fromPurse);

            _amount = new OneRowTextDisplayField { Label = SR.Transaction_Create_Amount, TextColor = Colors.NegativeAmountColor };
            AddField(_amount);

            _comment = new OneRowTextDisplayField { Label = SR.Transaction_Create_Comment };
            AddField(_comment);

            AddField(Confirmation);
            // Everything stays disabled until LoadData has filled the rows and called
            // StartConfirmation.
            MainActionVisible = false;
            DisableForm();
        }

        /// <summary>
        /// Returns the first device contact whose Match accepts the phone, or null when none
        /// matches or contacts permission is refused.
        /// </summary>
        private async Task<Contact> GetContact(string phone)
        {
            var pex = await _permissions.CheckPermissions(new Xamarin.Essentials.Permissions.ContactsRead(),
                    SR.WmToPhone_Index_ContactsPermissionReason)
                .ConfigureAwait(true);

            // Without permission, an empty list stands in for the contact list, so the lookup
            // quietly yields null instead of reading contacts.
            var contacts = await (pex ? _contacts.GetContactListAsync() : Task.FromResult(new List<Contact>()))
                .ConfigureAwait(false);

            // The null-conditional also covers the contact service returning no list at all.
            return contacts?.FirstOrDefault(c => c.Match(phone));
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            Vc.StartVendorCheck(OperationId);

            var tdModel = new ConfirmModel { OperationId = OperationId };
            await tdModel.Init(_user).ConfigureAwait(true);

            var details = tdModel.TransDetails;

            var comission = details.Comission;
            var currency = details.FromPurse.GetCurrency();
            // F2 keeps two decimals; an amount of 12.5 shows as "12.50" followed by the currency.
            _amount.Value = $"{details.Amount:F2} {currency}";
            // With a commission of 0.25 the hint reads "+<label> 0.25 <currency>"; a zero
            // commission uses the "{0} 0" format, which ignores the amount and currency arguments.
            _amount.Hint = string.Format(comission > 0 ? "+{0} {1:F2} {2}" : "{0} 0", SR.Transaction_Create_Comission, comission, currency);

            // The regular commission is subtracted from SmsComission; for example 0.75 − 0.25 =
            // 0.50, shown as "0.50 <currency>", while zero or less leaves the SMS value unset.
            var smsComission = details.SmsComission - details.Comission;
            if (smsComission > 0)
            {
                Confirmation.SmsComission = $"{smsComission:F2} {currency}";
            }

            _comment.Value = details.Notes;
            _fromPurse.Value = details.FromPurse;
            _toPhone.Value = details.Phone;

            var contact = await GetContact(details.Phone).ConfigureAwait(true);

            // A photo takes priority and carries the name in the image row; a name without a photo
            // uses the plain row; with neither, both rows stay hidden.
            if (contact?.PhotoUriThumbnail != null)
            {
                _contact.Source = contact.PhotoUriThumbnail;
                _contact.Visible = true;
                _contact.Value = contact.Name;
            }
            else if (!string.IsNullOrEmpty(contact?.Name))
            {
                _contactName.Visible = true;
                _contactName.Value = contact.Name;
            }

            // Each recipient row appears only when its value is non-empty; a null recipient leaves
            // all three hidden.
            var recipient = details.Recepient;
            if (!string.IsNullOrEmpty(recipient?.Name))
            {
                _name.Visible = true;
                _name.Value = recipient.Name;
            }
            if (!string.IsNullOrEmpty(recipient?.Wmid))
            {
                _wmid.Visible = true;
                _wmid.Value = recipient.Wmid;
            }
            if (!string.IsNullOrEmpty(recipient?.Purse))
            {
                _toPurse.Visible = true;
                _toPurse.Value = recipient.Purse;
            }

            // Confirmation starts only once every row is filled, so the user confirms against
            // complete details.
            await StartConfirmation().ConfigureAwait(false);
        }

        public override async Task CompleteOperation()
        {
            // The returned transaction id drives both the check-in event and the details page that
            // follows.
            var res = await _user.WmToPhone.Complete(OperationId).ConfigureAwait(true);
            var result = res;
            CheckInUtil.QueueEventAndStartUpload(CheckInEventType.Transaction, result.Id);
            await Navigation.PushAsync((Transactions.Details.Index vm, Xamarin.Forms.Page p) =>
            {
                vm.Id = result.Id;
            }, false).ConfigureAwait(true);
            // The success toast appears after the transaction details page has been pushed.
            Dialogs.Toast(SR.Transaction_Create_Success, 2000);
        }
    }
}
