/*
 * Shows a read-only summary of a pending credit-return operation, identified by OperationId, and
 * then runs the inherited confirmation step. The summary covers the receiver, passport level,
 * claims, purses, amount and commission. LoadData fetches the transfer details first, then uses
 * their destination purse to look up the receiver, fills the fields, and only then calls
 * StartConfirmation. CompleteOperation finishes the return and opens the resulting transaction.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Extensions;
using App.Core.Model;
using Api.Core;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;

namespace TelleTix.ViewModels.Credit
{
	using Extensions;
	using static TelleTix.GuiHelper;
	using Models;
	using Models.Credit;
	using Pages;

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Confirm : ConfirmableFormViewModel
	{
		private readonly AppModel _appModel;
		private readonly QuaritroUserModel _user;

		private readonly OneRowTextDisplayField _fromPurse;
		private readonly OneRowTextDisplayField _toPurse;
		private readonly OneRowTextDisplayField _amount;

		private readonly CorrDetailsField _correspondent;
		private readonly OneRowTextDisplayField _correspondentPassport;

		private readonly OneRowTextDisplayField _claims;

		public Confirm(AppModel appModel, QuaritroUserModel user) : base(user.Confirmation, appModel)
		{
			_appModel = appModel;
			_user = user;

			Title = SR.Credit_Return_Title;

			AddField(new SectionHeaderField { Label = SR.Transaction_Confirm_Receiver });
			_correspondent = new CorrDetailsField();
			AddField(_correspondent);
			_correspondentPassport = new OneRowTextDisplayField { Label = SR.Transaction_Create_Passport };
			AddField(_correspondentPassport);

			// The claims row stays hidden unless LoadData finds a positive claims value.
			_claims = new OneRowTextDisplayField { Label = SR.Transaction_Create_Claims, TextColor = GuiHelper.Colors.NegativeAmountColor, Visible = false };
			AddField(_claims);

			AddField(new SectionHeaderField { Label = SR.Transaction_Confirm_Details });
			_fromPurse = new OneRowTextDisplayField { Label = SR.Transaction_Create_FromPurse };
			AddField(_fromPurse);
			_toPurse = new OneRowTextDisplayField { Label = SR.Transaction_Create_ToPurse };
			AddField(_toPurse);
			_amount = new OneRowTextDisplayField { Label = SR.Transaction_Create_Amount, TextColor = GuiHelper.Colors.NegativeAmountColor };
			AddField(_amount);

			AddField(Confirmation);

			// The main action is hidden and the form disabled; the Confirmation field added above
			// carries the user interaction once LoadData has filled every field.
			MainActionVisible = false;
			DisableForm();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			Vc.StartVendorCheck(OperationId);

			var tdModel = new ConfirmModel { OperationId = OperationId };
			await tdModel.Init(_user).ConfigureAwait(true);
			var td = tdModel.TransDetails;

			var commission = td.Comission;
			var currency = td.FromPurse.GetCurrency();
			_amount.Value = $"{td.Amount:F2} {currency}";
			// With a commission of 1.5 the hint reads "+<label> 1.50 <currency>"; a zero or
			// negative commission gives "<label> 0" with no currency.
			_amount.Hint = $"{(commission > 0 ? $"+{SR.Transaction_Create_Comission} {commission:F2} {currency}" : $"{SR.Transaction_Create_Comission} 0")}";

			var sms = td.SmsComission;
			// The SMS fee is reported as the part above the ordinary commission: SmsComission 2.00
			// and Comission 1.50 give 0.50. Nothing is set when the difference is zero or less.
			var smsComission = sms - commission;
			if (smsComission > 0)
			{
				Confirmation.SmsComission = $"{smsComission:F2} {currency}";
			}

			_fromPurse.Value = td.FromPurse;
			_toPurse.Value = td.ToPurse;

			// The receiver lookup needs the destination purse from the transfer details, so it
			// must run after tdModel.Init.
			var corrModel = new CorrDetailsConfirmModel(_user) { CorrPurse = tdModel.TransDetails.ToPurse };
			await corrModel.Init(mode).ConfigureAwait(true);
			_correspondent.Fill(_appModel, corrModel);

			// Shown as "BL/TL, passport name" and coloured by the user's credit level.
			_correspondentPassport.Value = $"{corrModel.User.BL}/{corrModel.User.TL}, {corrModel.PassportData.GetPassportName()}";
			_correspondentPassport.TextColor = QuaritroStyling.GetBlColor(corrModel.User.GetCreditLevel());

			if (corrModel.PassportData.ClaimsValue > 0)
			{
				_claims.Value = corrModel.PassportData.ClaimsValue.ToString();
				_claims.Visible = true;
			}

			// Confirmation starts last, after every displayed value is set.
			await StartConfirmation().ConfigureAwait(false);
		}

		private string GetCorrDataString(CorrDetailsConfirmModel model)
		{
			var corr = model.Correspondents.FirstOrDefault(x => x.Wmid == model.User.Wmid);
			var registrationMarker = model.User.RegistrationDate == DateTime.MinValue ? model.PassportData.RegisterDate : model.User.RegistrationDate.ToShortDateString();
			var isOwnTransaction = _appModel.CurrentUser.UserName == model.User.Wmid;

			var regDateText = !string.IsNullOrEmpty(registrationMarker) ? ", " + SR.Transaction_Create_Registered + "  " + registrationMarker : null;

			if (isOwnTransaction)
			{
				return $"{SR.Transaction_Create_You} - {model.User.Wmid}" + regDateText;
			}

			var corrName = corr?.GetCorrText() ?? model.User.GetCorrText() ?? model.User.Wmid;
			var inCorrListMarker = $", {(corr == null ? SR.Transaction_Create_NotInCorrList : SR.Transaction_Create_InCorrList)}";
			return corrName + inCorrListMarker + regDateText;
		}

		public override async Task CompleteOperation()
		{
			// Completes the return on the server, opens the resulting transaction's details, then
			// shows a 2-second success toast.
			var result = await _user.CreditReturn.Complete(OperationId).ConfigureAwait(true);

			await Navigation.PushAsync<Transactions.Details.Index>((vm, page) => vm.Id = result.Id).ConfigureAwait(true);
			Dialogs.Toast(SR.Transaction_Create_Success, 2000);
		}
	}
}
