/*
 * Shows a read-only confirmation page for paying an invoice and then completes the payment. The
 * constructor lays out the receiver section, then the details section, then the confirmation
 * control, and disables the form. LoadData fetches the transaction details for OperationId and
 * fills the amount, commission, comment, purse and protection rows. It then loads correspondent
 * data for the destination purse and starts confirmation. CompleteOperation finishes the payment,
 * queues a check-in event and opens the new transaction's details, using the _details that
 * LoadData stored, so LoadData must run first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Location;
using TelleTix.Core.Mvvm;
using static TelleTix.GuiHelper;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Models.PayInvoice;
using TelleTix.Pages;
using TelleTix.ViewModels.Transactions.Details;
using TelleTix.Core.Model;
using App.Core.Model;
using Xamarin.Forms.Internals;
using IO.Swagger.Model;
using TalvoTor.Api.Core.PseudoPurses;
using Api.Core;

namespace TelleTix.ViewModels.PayInvoice
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : ConfirmableFormViewModel
    {
        private readonly AppModel _appModel;
        private readonly QuaritroUserModel _user;

        private readonly OneRowTextDisplayField _fromPurse;
        private readonly OneRowTextDisplayField _toPurse;
        private readonly OneRowTextDisplayField _amount;
        private readonly TextDisplayField _comment;
        private readonly OneRowTextDisplayField _protection;
        private readonly CorrDetailsField _correspondent;
        private readonly OneRowTextDisplayField _correspondentPassport;
        private readonly OneRowTextDisplayField _claims;

        /// <summary>
        /// Set only in LoadData; CompleteOperation reads InvoiceId, SystemId and FromPurse from it,
        /// so it is null until loading has finished.
        /// </summary>
        private TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel _details;

        public Confirm(AppModel appModel, QuaritroUserModel user)
            : base(user.Confirmation, appModel)
        {
            _appModel = appModel;
            _user = user;

            Title = Resx.SR.Invoice_Pay_Title;

            AddField(new SectionHeaderField { Label = Resx.SR.Transaction_Confirm_Receiver });

            _correspondent = new CorrDetailsField();
            AddField(_correspondent);


            _correspondentPassport = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_Passport };
            AddField(_correspondentPassport);

            // Starts hidden; LoadData shows it only when the correspondent's claims value is
            // positive.
            _claims = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_Claims, TextColor = TelleTix.GuiHelper.Colors.NegativeAmountColor, Visible = false };
            AddField(_claims);


            AddField(new SectionHeaderField { Label = Resx.SR.Transaction_Confirm_Details });

            _fromPurse = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_FromPurse };
            AddField(_fromPurse);

            _toPurse = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_ToPurse };
            AddField(_toPurse);

            _amount = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_Amount, TextColor = TelleTix.GuiHelper.Colors.NegativeAmountColor };
            AddField(_amount);

            _comment = new TextDisplayField
            {
                Label = Resx.SR.Transaction_Create_Comment,
                FontFamily = TelleTixFonts.FontFamilyBold,
                TextSize = Styling.FormInputTextSize
            };
            AddField(_comment);

            _protection = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_Protection };
            AddField(_protection);

            // Added last so the confirmation control sits below every display row; the main action
            // is hidden and the form disabled because this page only displays values.
            AddField(Confirmation);
            MainActionVisible = false;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // The vendor check for this operation starts before any details are fetched.
            Vc.StartVendorCheck(OperationId);

            var tdModel = new ConfirmModel
            {
                OperationId = OperationId
            };

            await tdModel.Init(_user).ConfigureAwait(true);

            var t = tdModel.TransDetails;


            _details = t;

            var comission = t.Comission;
            var currency = t.FromPurse.GetCurrency();

            // Amount and commission use two decimals and the source purse's currency: amount 10,
            // commission 0.08 gives "10.00 <cur>" and the hint "+<label> 0.08 <cur>"; with zero or
            // negative commission the hint is the label followed by " 0".
            _amount.Value = string.Format("{0:F2} {1}", t.Amount, currency);
            _amount.Hint = string.Format(comission > 0 ? "+{0} {1:F2} {2}" : "{0} 0", Resx.SR.Transaction_Create_Comission, comission, currency);

            // Only the SMS cost above the regular commission is shown: SmsComission 0.50 minus
            // Comission 0.08 gives 0.42; a difference of zero or less leaves SmsComission unset.
            var smsComission = t.SmsComission - t.Comission;
            if (smsComission > 0)
            {
                Confirmation.SmsComission = string.Format("{0:F2} {1}", smsComission, currency);
            }

            _comment.Value = t.Notes;

            _fromPurse.Value = t.FromPurse;
            _toPurse.Value = t.ToPurse;
            _protection.Value = t.Protection;
            // The protection row stays hidden when the protection text is null or empty.
            _protection.Visible = !string.IsNullOrEmpty(t.Protection);

            // The correspondent is looked up by the invoice's destination purse, not by a user id.
            var corrModel = new CorrDetailsConfirmModel(_user)
            {
                CorrPurse = tdModel.TransDetails.ToPurse
            };

            await corrModel.Init(mode).ConfigureAwait(true);

            _correspondent.Fill(_appModel, corrModel);
            // Shows "BL/TL, passport name", coloured by the correspondent's credit level.
            _correspondentPassport.Value = $"{corrModel.User.BL}/{corrModel.User.TL}, {corrModel.PassportData.GetPassportName()}";
            _correspondentPassport.TextColor = QuaritroStyling.GetBlColor(corrModel.User.GetCreditLevel());

            if (corrModel.PassportData.ClaimsValue > 0)
            {
                _claims.Value = corrModel.PassportData.ClaimsValue.ToString();
                _claims.Visible = true;
            }


            // Confirmation starts only after every field has been filled.
            await StartConfirmation().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns "You - &lt;wmid&gt;" when the correspondent is the signed-in user. Otherwise it
        /// returns the correspondent-list text, then the user's text, then the bare wmid, followed
        /// by an in-list or not-in-list status. It appends the registration date from User, or from
        /// the passport when that date is DateTime.MinValue. An empty date leaves the date suffix
        /// out, because the suffix is null.
        /// </summary>
        private string GetCorrDataString(CorrDetailsConfirmModel model)
        {
            var corr = model.Correspondents.FirstOrDefault(x => x.Wmid == model.User.Wmid);
            var dateString = (model.User.RegistrationDate == DateTime.MinValue) ? model.PassportData.RegisterDate : model.User.RegistrationDate.ToShortDateString();
            bool isYourWmid = _appModel.CurrentUser.UserName == model.User.Wmid;

            var dateStr = !string.IsNullOrEmpty(dateString) ? ", " + Resx.SR.Transaction_Create_Registered + "  " + dateString : null;

            if (isYourWmid)
            {
                return Resx.SR.Transaction_Create_You + " - " + model.User.Wmid + dateStr;
            }

            var welcomeString = corr?.GetCorrText() ?? model.User.GetCorrText() ?? model.User.Wmid;
            var corrListStatus = ", " + (corr == null ? Resx.SR.Transaction_Create_NotInCorrList : Resx.SR.Transaction_Create_InCorrList);

            return welcomeString + corrListStatus + dateStr;
        }

        public override async Task CompleteOperation()
        {
            // The returned Id identifies the new transaction that the details page opens.
            var result = await _user.PayInvoice.Complete(OperationId).ConfigureAwait(true);

            CheckInUtil.QueueEventAndStartUpload(CheckInEventType.InvoicePaid, _details.InvoiceId);

            // The details page gets a pseudo-purse built from the invoice's system id and source
            // purse; the success toast appears only after the push completes.
            await Navigation.PushAsync<Transactions.Details.Index>((vm, p) =>
            {
                vm.Id = result.Id;
                vm.PseudoPurse = new PseudoPurseId(_details.SystemId, _details.FromPurse);

            }).ConfigureAwait(true);
            Dialogs.Toast(Resx.SR.Transaction_Create_Success);
        }
    }
}
