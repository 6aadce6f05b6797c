/*
 * Shows the terms of a credit being taken from a credit line and collects the confirmation answer
 * that completes it. The constructor builds read-only display fields and leaves the form disabled;
 * LoadData fills them from Details and CreditLine, which must both be set before it runs, then
 * appends the answer input and, when an SMS id is present, a status field that polls. SubmitAction
 * sends the answer under the operation id, opens the approved credits list, shows a toast, runs
 * the success callback and removes this page.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using App.Core.Exceptions;
using App.Core.Validation;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using TelleTix.ViewModels.Confirmation;
using TelleTix.ViewModels.Purses.Create;
using TelleTix.ViewModels.WmToPurse;
using TalvoTor.Api.Core.WmDebt;
using Math = System.Math;

namespace TelleTix.ViewModels.WmDebt.Credit
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Confirm : FormViewModelBase
	{
		private readonly QuaritroUserModel _user;

		/// <summary>
		/// Assigned by the page that pushes this one; LoadData and SubmitAction read it directly,
		/// so it must be set before loading starts.
		/// </summary>
		public TalvoTorWebModelsWmDebtInitiateCreditLineResult Details { get; set; }

		/// <summary>
		/// Not readonly because it is created in LoadData, where its length and pattern depend on
		/// Details; it is null until then.
		/// </summary>
		private InputField _answer;
		private readonly OneRowTextDisplayField _toPurse;
		private readonly OneRowTextDisplayField _amount;
		private readonly OneRowTextDisplayField _amountToReturn;
		private readonly OneRowTextDisplayField _duration;
		private readonly OneRowTextDisplayField _rate;
		private readonly OneRowTextDisplayField _repayment;
		private readonly ImageOneRowTextDisplayField _correspondent;

		public TalvoTorWebModelsWmDebtCreditLine CreditLine { get; set; }

		public Confirm(QuaritroUserModel user)
		{
			_user = user;
			Title = SR.WmDebt_Tender_Index_Title;

			_correspondent = new ImageOneRowTextDisplayField
			{
				Label = SR.WmDebt_CreditLine_Borrower
			};
			AddField(_correspondent);

			_toPurse = new OneRowTextDisplayField
			{
				Label = SR.WmDebt_CreditLines_Create_FromPurse
			};
			AddField(_toPurse);


			_amount = new OneRowTextDisplayField
			{
				Label = SR.Transaction_Create_Amount,
				TextColor = Colors.PositiveAmountColor
			};
			AddField(_amount);

			_amountToReturn = new OneRowTextDisplayField
			{
				Label = SR.WmDebt_Tender_Index_AmountToReturn,
				TextColor = Colors.NegativeAmountColor
			};
			AddField(_amountToReturn);

			_duration = new OneRowTextDisplayField
			{
				Label = SR.WmDebt_Tender_Index_Duration
			};
			AddField(_duration);

			_rate = new OneRowTextDisplayField
			{
				Label = SR.WmDebt_CreditLine_ReturnPercent
			};
			AddField(_rate);


			_repayment = new OneRowTextDisplayField
			{
				Label = SR.WmDebt_Credit_ReturnPeriodicity
			};
			AddField(_repayment);

			// The form stays disabled until LoadData has filled every field and calls EnableForm.
			DisableForm();
		}

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			_correspondent.Value = Details.Wmid.GetCorrText(Details.WmidNick);
			_correspondent.Source = Details.Wmid.GetCorrIcon();

			_toPurse.Value = Details.Purse;
			_amount.Value = Details.Amount.FormatDecimal() + " " + CreditLine.Currency;

			// Uses the same CreditLine calculation as the hint on the create page, fed with the
			// requested amount and period.
			_amountToReturn.Value =
				(CreditLine.GetAmountToReturn(Details.Amount, Details.Period).FormatDecimal() + " " + CreditLine.Currency);
			_rate.Value = CreditLine.ReturnPercentString;
			_repayment.Value = CreditLine.ReturnPeriodicityString;

			// Picks one of three resource strings for the day count of the period.
			string durCountText = Details.Period.GetCountText(
				SR.WmDebt_Tender_Index_DurationDay,
				SR.WmDebt_Tender_Index_Duration2Day,
				SR.WmDebt_Tender_Index_DurationManyDay);

			_duration.Value = durCountText;

			_answer = new InputField
			{
				Label = SR.Confirmation_Sms_Answer,
				Placeholder = Details.AnswerLength.GetConfirmationPlaceholder(),
				KeyboardType = Xamarin.Forms.Keyboard.Numeric,
				MaxLength = Details.AnswerLength
			};
			// The interpolated braces yield a literal quantifier, so an AnswerLength of 6 gives
			// the pattern ^\d{6}$ and accepts only exactly six digits.
			_answer.SetValidator(new RegexValidator(
				$"^\\d{{{Details.AnswerLength}}}$",
				SR.Validation_IncorrectValue,
				true
			));

			AddField(_answer);
			_answer.Focus();

			// The status field is added only when the server returned an SMS id; otherwise just
			// the answer input is shown.
			if (!string.IsNullOrEmpty(Details.SecureSmsId))
			{
				var sf = new SmsStatusField(_user.Confirmation) { SmsId = Details.SecureSmsId };
				AddField(sf);
				sf.StartPollingForStatus();
			}

			EnableForm();
		}

		protected override async Task SubmitAction()
		{
			var model = new TalvoTorWebModelsWmDebtDebtConfirmModel
			{
				Answer = _answer.Value
			};
			await _user.WmDebt.CreditComplete(Details.OperationId, model);

			// The credits list opens on approved credit lines before this page is removed, so the
			// user lands on it rather than on the create page.
			await Navigation.PushAsync<Credits>((vm, p) => { vm.Type = CreditOperationTypes.ApprovedCreditLine; }, false);
			Dialogs.Toast(SR.Transaction_Create_Success, 2000);

			// Runs the callback registered by the create page, which removes that page from the
			// stack.
			await GetSuccessCallback();
			await Navigation.RemoveAsync(this, false);
		}
	}
}
