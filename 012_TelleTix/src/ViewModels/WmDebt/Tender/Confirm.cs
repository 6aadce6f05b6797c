/*
 * Shows the terms of a tender operation taken from Details and collects a numeric confirmation
 * code. LoadData makes no API call and fills the display fields from Details. It then adds the
 * answer field, whose length and pattern come from AnswerLength, plus an SMS status field when an
 * SMS id is present. SubmitAction sends the answer with the operation id and opens the Tenders
 * list for the create type. It then shows a toast, runs the success callback and removes itself.
 */
using System;
using System.Threading.Tasks;
using App.Core.Exceptions;
using Api.Core;
using App.Core.Mvvm;
using App.Core.Validation;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Pages;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.ViewModels.Confirmation;
using TelleTix.ViewModels.WmToPurse;
using TalvoTor.Api.Core.WmDebt;
using IO.Swagger.Model;
using Xamarin.Forms;
using Resx;
using static App.Utils.Extensions.StringFormatExtensions;

namespace TelleTix.ViewModels.WmDebt.Tender
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Confirm : FormViewModelBase
	{
		private readonly QuaritroUserModel _user;
		/// <summary>
		/// Not readonly because it can only be built in LoadData, once AnswerLength is known.
		/// SubmitAction reads its value.
		/// </summary>
		private InputField _answer;
		private readonly OneRowTextDisplayField _toPurse;
		private readonly OneRowTextDisplayField _amount;
		private readonly OneRowTextDisplayField _duration;
		private readonly OneRowTextDisplayField _rate;
		private readonly OneRowTextDisplayField _repayment;
		private readonly ImageOneRowTextDisplayField _correspondent;

		/// <summary>
		/// Must be set before LoadData runs, since every displayed value and the operation id come
		/// from it.
		/// </summary>
		public TalvoTorWebModelsWmDebtInitiateCreditLineResult Details { get; set; }

		public Confirm(QuaritroUserModel user)
		{
			_user = user;
			Title = SR.WmDebt_Tender_Create_Title;

			_correspondent = new ImageOneRowTextDisplayField
			{
				Label = SR.WmDebt_CreditLine_Lender
			};
			AddField(_correspondent);

			_toPurse = new OneRowTextDisplayField { Label = SR.Transaction_Create_ToPurse };
			AddField(_toPurse);

			_amount = new OneRowTextDisplayField { Label = SR.WmDebt_Credit_Amount, TextColor = GuiHelper.Colors.PositiveAmountColor };
			AddField(_amount);

			_duration = new OneRowTextDisplayField { Label = SR.WmDebt_Tender_Index_Duration };
			AddField(_duration);

			_rate = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLine_ReturnPercent };
			AddField(_rate);

			_repayment = new OneRowTextDisplayField { Label = SR.WmDebt_Credit_ReturnPeriodicity };
			AddField(_repayment);

			DisableForm();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			_correspondent.Value = Details.Wmid.GetCorrText(Details.WmidNick);
			_correspondent.Source = Details.Wmid.GetCorrIcon();
			_toPurse.Value = Details.Purse;
			// The currency suffix is derived from the purse string through GetCurrency.
			_amount.Value = Details.Amount.FormatDecimal() + " " + Details.Purse.GetCurrency();
			_rate.Value = Details.DailyPercent.FormatDecimal() + " " + SR.WmDebt_CreditLine_ReturnPercent_Hint;
			// Periodicity text comes from Create.GetPeriodicity.
			_repayment.Value = Create.GetPeriodicity(Details.Periodicity);
			var durationText = Details.Period.GetCountText(
				SR.WmDebt_Tender_Index_DurationDay,
				SR.WmDebt_Tender_Index_Duration2Day,
				SR.WmDebt_Tender_Index_DurationManyDay);
			_duration.Value = durationText;

			_answer = new InputField
			{
				Label = SR.Confirmation_Sms_Answer,
				Placeholder = Details.AnswerLength.GetConfirmationPlaceholder(),
				KeyboardType = Keyboard.Numeric,
				MaxLength = Details.AnswerLength,
			};
			// For example, an AnswerLength of 6 gives the pattern ^\d{6}$, so exactly six digits
			// pass. MaxLength above uses the same number.
			_answer.SetValidator(new RegexValidator(@"^\d{" + Details.AnswerLength + "}$",
												   SR.Validation_IncorrectValue));

			AddField(_answer);
			_answer.Focus();

			// Status polling starts only when the result carries a secure SMS id, and it begins
			// right after the field is added.
			if (!string.IsNullOrEmpty(Details.SecureSmsId))
			{
				var smsStatusField = new SmsStatusField(_user.Confirmation);
				smsStatusField.SmsId = Details.SecureSmsId;
				AddField(smsStatusField);
				smsStatusField.StartPollingForStatus();
			}

			EnableForm();
		}

		protected override async Task SubmitAction()
		{
			var submit = new TalvoTorWebModelsWmDebtDebtConfirmModel();

			submit.Answer = _answer.Value;
			await _user.WmDebt.TenderConfirm(Details.OperationId, submit).ConfigureAwait(true);

			// The tenders list is pushed first, then the toast is shown, the success callback is
			// awaited, and finally this page is removed.
			await Navigation.PushAsync<Tenders>((vm, p) => vm.Type = CreditOperationTypes.TenderCreate).ConfigureAwait(true);
			Dialogs.Toast(SR.Transaction_Create_Success, 2000);
			await GetSuccessCallback().ConfigureAwait(true);
			await Navigation.RemoveAsync(this).ConfigureAwait(true);
		}
	}
}
