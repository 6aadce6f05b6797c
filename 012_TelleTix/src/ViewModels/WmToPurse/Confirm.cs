/*
 * Shows a read-only summary of a prepared transfer for the user to confirm, and also holds two
 * helpers for the transfer forms. Confirm loads the transaction details for OperationId, fills the
 * receiver and transfer fields and fetches the correspondent's passport data, then starts the
 * confirmation step. CompleteOperation finishes the transfer and opens its details page.
 * PursePickerItem wraps either a purse or a pseudo-purse for a picker, and
 * CorrPurseSelectorFieldValidator fails while its field has no correspondent purses.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using Api.Core;
using Api.Core.Exceptions;
using App.Core.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Comissions;
using TelleTix.Core.Location;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Models;
using TelleTix.Models.WmToPurse;
using TelleTix.Pages;
using TelleTix.ViewModels.AuthRequest;
using TelleTix.ViewModels.Transactions.Details;
using TelleTix.Core.Model;
using TalvoTor.Api.Core.PseudoPurses;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Core.Mvvm;

namespace TelleTix.ViewModels.WmToPurse
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : ConfirmableFormViewModel
    {
        private readonly global::App.Core.Model.AppModel _appModel;
        private readonly IAppInfo _app;

        private readonly TelleTix.Core.Model.QuaritroUserModel _user;
        private readonly OneRowTextDisplayField _fromPurse;
        private readonly OneRowTextDisplayField _toPurse;
        private readonly OneRowTextDisplayField _amount;
        private readonly OneRowTextDisplayField _comment;
        private readonly OneRowTextDisplayField _protection;
        private readonly CorrDetailsField _correspondent;
        private readonly OneRowTextDisplayField _correspondentPassport;
        private readonly OneRowTextDisplayField _claims;

        private string _corrWmid;
        private TalvoTorWebModelsWmTransactionTransDetailsModel _details;


        /// <summary>
        /// Fields are shown in the order they are added: receiver section, then transfer details,
        /// then the confirmation field. The form starts disabled and without its main action.
        /// </summary>
        public Confirm(global::App.Core.Model.AppModel appModel, IAppInfo app, TelleTix.Core.Model.QuaritroUserModel user) : base(user.Confirmation, appModel)
        {
            this._appModel = appModel;
            this._app = app;
            this._user = user;
            this.Title = Resx.SR.Transaction_Confirm_Title;

            this.AddField(new SectionHeaderField { Label = Resx.SR.Transaction_Confirm_Receiver });

            this._correspondent = new CorrDetailsField();
            this.AddField(this._correspondent);

            this._correspondentPassport = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_Passport };
            this.AddField(this._correspondentPassport);

            this._claims = new OneRowTextDisplayField
            {
                Label = Resx.SR.Transaction_Create_Claims, TextColor = Colors.NegativeAmountColor, Visible = false
            };

            this.AddField(this._claims);


            this.AddField(new SectionHeaderField { Label = Resx.SR.Transaction_Confirm_Details });

            this._fromPurse = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_FromPurse };
            this.AddField(this._fromPurse);

            this._toPurse = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_ToPurse };
            this.AddField(this._toPurse);

            this._amount = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_Amount, TextColor = Colors.NegativeAmountColor };
            this.AddField(this._amount);

            this._comment = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_Comment };
            this.AddField(this._comment);

            this._protection = new OneRowTextDisplayField { Label = Resx.SR.Transaction_Create_Protection };
            this.AddField(this._protection);

            this.AddField(this.Confirmation);

            this.MainActionVisible = false;

            this.DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            Vc.StartVendorCheck(this.OperationId);

            var tdModel = new ConfirmModel { OperationId = OperationId };
            // Every field filled below reads from these details, so they must be loaded first.
            await tdModel.Init(this._user).ConfigureAwait(true);
            this._details = tdModel.TransDetails;

            var comission = this._details.Comission;
            var currency = this._details.FromPurse.GetCurrency();

            this._amount.Value = $"{this._details.Amount:F2} {currency}";
            // With a commission the hint reads like "+<commission label> 1.50 <currency>"; with
            // none it reads "<commission label> 0".
            this._amount.Hint = string.Format(comission > decimal.Zero ? "+{0} {1:F2} {2}" : "{0} 0",
                Resx.SR.Transaction_Create_Comission, comission, currency);

            // The difference between the SMS and the normal commission is shown as the SMS
            // surcharge: 2.00 minus 1.50 shows "0.50" plus the currency, and zero or less shows
            // nothing.
            var sfee = this._details.SmsComission - this._details.Comission;
            if (sfee > decimal.Zero)
            {
                Confirmation.SmsComission = $"{sfee:F2} {currency}";
            }

            this._comment.Value = this._details.Notes;

            this._fromPurse.Value = this._details.FromPurse;
            this._toPurse.Value = this._details.ToPurse;
            this._protection.Value = this._details.Protection;
            // Protection is only shown when the details carry a protection text.
            this._protection.Visible = !string.IsNullOrEmpty(this._details.Protection);

            // The correspondent is looked up by the destination purse, not by a WMID.
            var corrModel = new CorrDetailsConfirmModel(this._user) { CorrPurse = tdModel.TransDetails.ToPurse };
            await corrModel.Init(mode).ConfigureAwait(true);

            this._correspondent.Fill(_appModel, corrModel);

            // Formatted as "BL/TL, passport name" and coloured by the correspondent's credit
            // level.
            this._correspondentPassport.Value = $"{corrModel.User.BL}/{corrModel.User.TL}, {corrModel.PassportData.GetPassportName()}";
            this._correspondentPassport.TextColor = QuaritroStyling.GetBlColor(corrModel.User.GetCreditLevel());

            // The claims row stays hidden unless the correspondent has at least one claim.
            if (corrModel.PassportData.ClaimsValue > 0)
            {
                this._claims.Value = corrModel.PassportData.ClaimsValue.ToString();
                this._claims.Visible = true;
            }

            // Kept for the authorization-request page opened when completion fails with status
            // 113.
            this._corrWmid = corrModel.User.Wmid;

            // Runs last so confirmation starts only once every field is filled.
            await this.StartConfirmation().ConfigureAwait(false);

        }

        /// <summary>
        /// Builds a one-line receiver description. For the current user it is "You - WMID" plus the
        /// registration date; otherwise it is the best available name plus whether the WMID is in
        /// the correspondent list.
        /// </summary>
        private string GetCorrDataString(CorrDetailsConfirmModel model)
        {
            var c = model.Correspondents.FirstOrDefault(x => x.Wmid == model.User.Wmid);


            // DateTime.MinValue means the user record has no registration date, so the passport's
            // date string is used instead; an empty result leaves the date part out.
            var ds = model.User.RegistrationDate == DateTime.MinValue
                ? model.PassportData.RegisterDate
                : model.User.RegistrationDate.ToShortDateString();

            var isYou = this._appModel.CurrentUser.UserName == model.User.Wmid;

            var regDate = !string.IsNullOrEmpty(ds) ? ", " + Resx.SR.Transaction_Create_Registered + "  " + ds : null;

            if (isYou)
            {
                return Resx.SR.Transaction_Create_You + " - " + model.User.Wmid + regDate;
            }

            // Prefers the correspondent-list entry's text, then the user's text, then the bare
            // WMID.
            var corrName = c?.GetCorrText() ?? model.User.GetCorrText() ?? model.User.Wmid;
            var corrText = ", " + (c == null ? Resx.SR.Transaction_Create_NotInCorrList : Resx.SR.Transaction_Create_InCorrList);

            return corrName + corrText + regDate;
        }


        /// <summary>
        /// Completes the operation, queues a transaction check-in event and opens the new
        /// transaction's details under its pseudo-purse. On success it also shows a toast and asks
        /// for an app review.
        /// </summary>
        public override async Task CompleteOperation()
        {
            TalvoTorWebModelsCreateResult r;

            try
            {
                r = await this._user.WmTrans.Complete(this.OperationId).ConfigureAwait(true);
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.Transaction, r.Id);

                await Navigation.PushAsync<Transactions.Details.Index>((vm, p) =>
                {
                    vm.Id = r.Id;
                    vm.PseudoPurse = new PseudoPurseId(_details.SystemId, _details.FromPurse);
                }, false).ConfigureAwait(true);

                Dialogs.Toast(Resx.SR.Transaction_Create_Success, 2000);
                await _app.RequestReview().ConfigureAwait(true);
            }
            catch (ApiCallException ex) when (ex.WmStatusCode == 113)
            {
                this.EnableForm();

                if (await Dialogs.Confirm(Resx.SR.Transaction_Create_YouAreNotAuthorizedDoYouWantToSendAuthRequest).ConfigureAwait(true))
                {
                    await Navigation.PushAsync<AuthRequest.Index>((vm, p) =>
                    {
                        vm.Wmid = this._corrWmid;
                    }, false).ConfigureAwait(false);
                }

                throw;
            }
        }
    }

    public class PursePickerItem : PickerItem
    {
        /// <summary>
        /// Subtracts the fixed fee first; if 0.01 or less remains, the result is zero. Otherwise
        /// the percent fee becomes a fraction (0.8 becomes 0.008) and is registered for this
        /// purse's system and prefix. The calculator's Available then gives the largest amount that
        /// fits in what is left; with MaxSendAmount 100 and fixFee 1, 99 is shared between amount
        /// and fee.
        /// </summary>
        public decimal GetMaxSendAmountWithFee(decimal fixFee, decimal fee)
        {
            var comissionCalculator = new CommissionCalculator();

            var maxSendAmount = MaxSendAmount - fixFee;
            if (maxSendAmount <= (decimal)0.01)
            {
                return decimal.Zero;
            }

            comissionCalculator.Add(
                this.SystemId,
                this.PurseName.GetPrefix(),
                (double)fee / 100, 0.01, null);

            var maxSendAmountWithFee = comissionCalculator.Available(
                this.SystemId,
                this.PurseName.GetPrefix(),
                maxSendAmount,
                0.01);
            return maxSendAmountWithFee;
        }

        /// <summary>
        /// A pseudo-purse item's value encodes its own system ID with the purse name; the
        /// plain-purse constructor below uses system ID 0.
        /// </summary>
        public PursePickerItem(TalvoTorWebModelsPursesPseudoPurse p)
        {
            this.PseudoPurse = p;
            this.Text = p.GetPurseSelectorText();
            Value = (string)new PseudoPurseId(p.SystemId, p.PurseName);
        }

        public PursePickerItem(TalvoTorWebModelsPursesPurse p)
        {
            this.Purse = p;
            this.Text = p.GetPurseSelectorText();
            Value = (string)new PseudoPurseId(0, p.PurseName);
        }

        public TalvoTorWebModelsPursesPseudoPurse PseudoPurse { get; set; }

        public TalvoTorWebModelsPursesPurse Purse { get; set; }

        /// <summary>
        /// Each value comes from Purse when it is set and from PseudoPurse otherwise.
        /// </summary>
        public decimal Amount => Purse?.Amount ?? PseudoPurse.Amount;

        public decimal MaxSendAmount => Purse?.MaxSendAmount ?? PseudoPurse.MaxSendAmount;

        public decimal MinSendAmount => Purse?.MinSendAmount ?? PseudoPurse.MinSendAmount;

        /// <summary>
        /// Returns -1 when neither source gives a type.
        /// </summary>
        public int Type => ((int?)Purse?.Type) ?? PseudoPurse?.WmTypeId ?? -1;

        public int SystemId => PseudoPurse?.SystemId ?? 0;

        public string Currency => Purse?.Currency ?? PseudoPurse.Currency;

        public string PurseName => Purse?.PurseName ?? PseudoPurse.PurseName;

        public string Notes => Purse?.Notes ?? PseudoPurse.Notes;

        public Xamarin.Forms.ImageSource Icon
        {
            get { return Purse?.GetIcon() ?? PseudoPurse.GetIcon(); }
        }
    }

    public class CorrPurseSelectorFieldValidator : global::App.Core.Validation.ValidationRule<string>
    {
        private readonly CorrPurseSelectorField _field;

        public CorrPurseSelectorFieldValidator(CorrPurseSelectorField field)
            : base(Resx.SR.CorrPurseSelector_NoKnownPurses)
        {
            _field = field;
        }

        /// <summary>
        /// The string value itself is not checked; validity depends only on whether the field has
        /// correspondent purses.
        /// </summary>
        protected override bool IsValid(string value)
        {
            if (this._field.NoCorrPurses)
            {
                return false;
            }

            return true;
        }
    }
}
