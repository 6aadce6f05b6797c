/*
 * Two form view models drive a TelsaNex operation, and a small class formats amounts. TrustConfirm
 * needs a trust-initiation result in Details before LoadData runs. From it, LoadData builds an
 * optional intro, a numeric answer field and an optional SMS status field, then enables the form.
 * SubmitAction sends the answer, runs the success callback and removes the page. Confirm fetches
 * operation details by OperationId, fills its display rows and starts confirmation.
 * CompleteOperation then completes the operation with ToolId. DataSource keeps decimal amounts and
 * turns nonzero pay and receive values into two-decimal strings.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;

namespace TelleTix.ViewModels.TelsaNex.Create
{
	[TelleTix.Pages.RegisterViewAttribite(typeof(TelleTix.Pages.FieldListFormPage))]
	public class TrustConfirm : FormViewModelBase
	{
		#region Declaration

		private readonly TelleTix.Core.Model.QuaritroUserModel _user;

		private TelleTix.Controls.Models.FormFields.InputField _answer;

		#endregion

		/// <summary>
		/// Read without a null check in both LoadData and SubmitAction, so it must be assigned
		/// before the form loads.
		/// </summary>
		public IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustResult Details { get; set; }

		#region Constructors

		public TrustConfirm(TelleTix.Core.Model.QuaritroUserModel user)
		{
			this._user = user;
			this.Title = Resx.SR.TelsaNex_TrustConfirm_Title;

			// The form stays disabled until LoadData has added its fields and calls EnableForm.
			this.DisableForm();
		}
		#endregion


		#region Override.

		/// <summary>
		/// Вызывается при создании формы. Для инициализации данных.
		/// </summary>
		protected override System.Threading.Tasks.Task LoadData(Api.Core.ApiRequestMode mode)
		{
			if (!string.IsNullOrEmpty(Details.IntroHtml))
			{
				var htmlIntro = new TelleTix.Controls.Models.FormFields.AlertHtmlTextOnlyField
				{
					Label = Details.IntroHtml
				};
				this.AddField(htmlIntro, 0);
			}

			// The placeholder template depends on the answer length: a length of 6 uses the "5 and
			// more" template formatted with 6, while a length of 4 uses the plain template.
			string hint =
				string.Format(Details.AnswerLength >= 5
					? Resx.SR.Confirmation_Sms_Answer_PlaceholderTemplate5AndMore
					: Resx.SR.Confirmation_Sms_Answer_PlaceholderTemplate, Details.AnswerLength);

			this._answer = new TelleTix.Controls.Models.FormFields.InputField
			{
				Label = Resx.SR.Confirmation_Sms_Answer,
				KeyboardType = Xamarin.Forms.Keyboard.Numeric,
				MaxLength = Details.AnswerLength
			};

			// The interpolation yields a range quantifier: with AnswerLength 6 the pattern is
			// ^\d{4,6}$, which accepts 4 to 6 digits only.
			this._answer.SetValidator(new global::App.Core.Validation.RegexValidator(
				$"^\\d{{{4},{Details.AnswerLength}}}$",
				Resx.SR.Validation_IncorrectValue,
				true));
			this.AddField(this._answer, 0);
			this._answer.Focus();

			// The SMS status field is added only when an SMS id came back, and polling starts once
			// it is on the form.
			if (!string.IsNullOrEmpty(Details.SecureSmsId))
			{
				var smsField = new TelleTix.ViewModels.Confirmation.SmsStatusField(this._user.Confirmation)
				{
					SmsId = Details.SecureSmsId
				};
				this.AddField(smsField, 0);

				smsField.StartPollingForStatus();
			}

			this.EnableForm();

			return Task.CompletedTask;
		}

		/// <summary>
		/// Обработчик кнопки сохранения.
		/// </summary>
		protected override async Task SubmitAction()
		{
			var passwordModel = new IO.Swagger.Model.TalvoTorWebModelsTelsaNexConfirmPurseTrustModel
			{
				Answer = this._answer.Value
			};

			// The trust is completed first; if this call throws, the success callback and page
			// removal are skipped and the page stays open. ConfigureAwait(true) keeps the
			// following UI calls on the original context.
			await this._user.TelsaNex.CompletePurseTrust(Details.OperationId, passwordModel).ConfigureAwait(true);

			await base.GetSuccessCallback().ConfigureAwait(true);

			await Navigation.RemoveAsync(this, false).ConfigureAwait(true);
		}
		#endregion

	}
}

namespace TelleTix.ViewModels.TelsaNex.Create
{
	using TelleTix.Controls.Models.FormFields;
	using TelleTix.Pages;
	using TelleTix.ViewModels.Confirmation;
	using TelleTix.ViewModels.TelsaNex;
	using Resx;

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Confirm : ConfirmableFormViewModel
	{
		#region Declaration

		private readonly TelleTix.Core.Model.QuaritroUserModel _user;

		private readonly OneRowTextDisplayField _fromPurse;
		private readonly OneRowTextDisplayField _toPurse;
		private readonly OneRowTextDisplayField _payAmount;
		private readonly OneRowTextDisplayField _receiveAmount;
		private readonly OneRowTextDisplayField _directRate;
		private readonly OneRowTextDisplayField _reverseRate;

		private const string RateFormat = "0.####";

		#endregion

		#region Constructors


		/// <summary>
		/// Builds every display row once in a fixed order, ending with the confirmation field;
		/// LoadData later fills their values and labels.
		/// </summary>
		public Confirm(global::App.Core.Model.AppModel model, TelleTix.Core.Model.QuaritroUserModel user)
			: base(user.Confirmation, model)
		{
			this._user = user;
			this.Title = Resx.SR.TelsaNex_Create_Title;

			this.AddField(new SectionHeaderField()
			{
				Label = Resx.SR.Transaction_Confirm_Details
			}, 0);

			this._fromPurse = new OneRowTextDisplayField()
			{
				Label = Resx.SR.Exchange_Index_FromPurse,
			};
			this.AddField(this._fromPurse, 0);

			this._toPurse = new OneRowTextDisplayField()
			{
				Label = Resx.SR.Exchange_Index_ToPurse,
			};
			this.AddField(this._toPurse, 0);

			this._payAmount = new OneRowTextDisplayField
			{
				Label = Resx.SR.TelsaNex_Create_PayAmount,
				TextColor = GuiHelper.Colors.NegativeAmountColor,
			};
			this.AddField(this._payAmount, 0);

			this._receiveAmount = new OneRowTextDisplayField()
			{
				Label = Resx.SR.TelsaNex_Create_ReceiveAmount,
				TextColor = GuiHelper.Colors.PositiveAmountColor,
			};
			this.AddField(this._receiveAmount, 0);

			this._directRate = new OneRowTextDisplayField()
			{
				Label = Resx.SR.TelsaNex_Create_DirectRate,
			};
			this.AddField(this._directRate, 0);

			this._reverseRate = new OneRowTextDisplayField()
			{
				Label = Resx.SR.TelsaNex_Create_ReverseRate,
			};
			this.AddField(this._reverseRate, 0);
			this.AddField(this.Confirmation, 0);

			this.MainActionVisible = false;

			this.DisableForm();
		}

		#endregion

		/// <summary>
		/// Passed to Complete in CompleteOperation, so it must be set before the operation is
		/// completed.
		/// </summary>
		public int ToolId { get; set; }

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			Vc.StartVendorCheck(this.OperationId);

			var detailsTask = this._user.TelsaNex.GetDetails(this.OperationId);

			// After this await the task has finished, so reading Result below does not block.
			await Task.WhenAll(detailsTask).ConfigureAwait(true);

			var details = detailsTask.Result;

			decimal comission = details.Comission;

			// The currency suffix is the first character of the purse: an amount of 12.5 from a
			// purse starting with Z shows "12.50 WMZ".
			this._payAmount.Value = string.Format("{0:F2} WM{1}", details.Amount, details.FromPurse[0]);
			this._fromPurse.Value = details.FromPurse;
			this._toPurse.Value = details.ToPurse;

            if (!details.IsQuick)
            {
                // A positive fee of 0.8 from that purse gives "+<fee label> 0.80 WMZ"; a zero or
                // negative fee shows only "<fee label> 0".
                this._payAmount.Hint = string.Format(comission > 0 ? "+{0} {1:F2} WM{2}" : "{0} 0",
                                   Resx.SR.Transaction_Create_Comission, comission, details.FromPurse[0]);

                this._receiveAmount.Value = string.Format("{0:F2} WM{1}", details.AmountToReceive, details.ToPurse[0]);


                // Both directions are derived from the two amounts: paying 100 to receive 80 gives
                // 1.25 and 0.8. RateFormat prints at most four decimals.
                decimal rate1 = details.Amount / details.AmountToReceive;
                decimal rate2 = details.AmountToReceive / details.Amount;

                this._directRate.Label = string.Format(Resx.SR.TelsaNex_Create_RateLabelFormat, details.FromPurse[0], details.ToPurse[0]);
                this._directRate.Value = rate1.ToString(RateFormat);
                this._reverseRate.Label = string.Format(Resx.SR.TelsaNex_Create_RateLabelFormat, details.ToPurse[0], details.FromPurse[0]);
                this._reverseRate.Value = rate2.ToString(RateFormat);
            }
            else
            {
                // Quick offers show a fixed fee hint and hide the receive and rate rows instead of
                // computing them.
                this._payAmount.Hint = Resx.SR.TelsaNex_Create_QuickOfferFeeHint;
                this._receiveAmount.Visible = false;
                this._directRate.Visible = false;
                this._reverseRate.Visible = false;
            }

            // Confirmation starts only after every row has been filled.
            await this.StartConfirmation().ConfigureAwait(false);
		}

		public override async Task CompleteOperation()
		{
			await this._user.TelsaNex.Complete(this.OperationId, this.ToolId).ConfigureAwait(true);

			Dialogs.Toast(Resx.SR.TelsaNex_Create_Success, 2000);
			await Navigation.RemoveAsync(this, false).ConfigureAwait(false);
		}
	}

	/// <summary>
	/// Only PayAmount and ReceiveAmount have formatting helpers here; Rate and BankRate are plain
	/// values.
	/// </summary>
	public class DataSource
	{
		public decimal PayAmount { get; set; }

		public decimal ReceiveAmount { get; set; }

		public decimal Rate { get; set; }

		public decimal BankRate { get; set; }

		/// <summary>
		/// Zero maps to null rather than "0.00"; for example, 3.5 becomes "3.50".
		/// </summary>
		public string GetPayAmount() => PayAmount == 0 ? null : PayAmount.ToString("F2");

		public string GetReceiveAmount() => ReceiveAmount == 0 ? null : ReceiveAmount.ToString("F2");
	}
}
