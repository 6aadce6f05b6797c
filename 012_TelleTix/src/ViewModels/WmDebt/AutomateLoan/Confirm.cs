using System.Threading.Tasks;
using Api.Core;
using App.Core.Validation;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Confirmation;
using Xamarin.Forms;
using static App.Utils.Extensions.StringFormatExtensions;

namespace TelleTix.ViewModels.WmDebt.AutomateLoan
{
	/// <summary>
	/// Confirms an automatic loan with the code sent to the user: who lends, to which purse, how
	/// much, for how long, at what rate. The borrowed loans open once it is taken.
	/// </summary>
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Confirm : FormViewModelBase
	{
		private readonly QuaritroUserModel _user;
		private readonly ImageOneRowTextDisplayField _lender;
		private readonly OneRowTextDisplayField _toPurse;
		private readonly OneRowTextDisplayField _amount;
		private readonly OneRowTextDisplayField _duration;
		private readonly OneRowTextDisplayField _rate;
		private readonly OneRowTextDisplayField _repayment;
		private InputField _answer;

		public TalvoTorWebModelsWmDebtInitiateCreditLineResult Details { get; set; }

		/// <summary>
		/// The offer the loan is taken on.
		/// </summary>
		public TalvoTorWebModelsWmDebtDebtTender Item { get; set; }

		public Confirm(QuaritroUserModel user)
		{
			_user = user;
			Title = SR.MainMenu_WmDebt_GetALoan_AutomaticHint;

			_lender = new ImageOneRowTextDisplayField { Label = SR.WmDebt_CreditLine_Lender };
			AddField(_lender);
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

		protected override Task LoadData(ApiRequestMode mode)
		{
			_lender.Value = Details.Wmid.GetCorrText(Details.WmidNick);
			_lender.Source = Details.Wmid.GetCorrIcon();
			_toPurse.Value = Details.Purse;
			_amount.Value = Details.Amount.FormatDecimal() + " " + Details.Purse.GetCurrency();
			_rate.Value = Details.DailyPercent.FormatDecimal() + " " + SR.WmDebt_CreditLine_ReturnPercent_Hint;
			_repayment.Value = Tender.Create.GetPeriodicity(Details.Periodicity);
			_duration.Value = Details.Period.GetCountText(SR.WmDebt_Tender_Index_DurationDay, SR.WmDebt_Tender_Index_Duration2Day, SR.WmDebt_Tender_Index_DurationManyDay);

			if (_answer == null)
			{
				_answer = new InputField
				{
					Label = SR.Confirmation_Sms_Answer,
					Placeholder = Details.AnswerLength.GetConfirmationPlaceholder(),
					KeyboardType = Keyboard.Numeric,
					MaxLength = Details.AnswerLength,
				};
				_answer.SetValidator(new RegexValidator(@"^\d{" + Details.AnswerLength + "}$", SR.Validation_IncorrectValue));
				AddField(_answer);

				if (!string.IsNullOrEmpty(Details.SecureSmsId))
				{
					var sms = new SmsStatusField(_user.Confirmation) { SmsId = Details.SecureSmsId };
					AddField(sms);
					sms.StartPollingForStatus();
				}
			}
			_answer.Focus();
			EnableForm();
			return Task.CompletedTask;
		}

		protected override async Task SubmitAction()
		{
			await _user.WmDebt.AutomateLoanConfirm(Details.OperationId, new TalvoTorWebModelsWmDebtDebtConfirmModel { Answer = _answer.Value }).ConfigureAwait(true);

			await Navigation.PushAsync<Credits>((vm, p) => vm.Type = CreditOperationTypes.Credit).ConfigureAwait(true);
			Dialogs.Toast(SR.Transaction_Create_Success, 2000);
			await GetSuccessCallback().ConfigureAwait(true);
			await Navigation.RemoveAsync(this).ConfigureAwait(true);
		}
	}
}
