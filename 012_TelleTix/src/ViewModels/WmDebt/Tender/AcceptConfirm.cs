/*
 * Confirmation step after a credit-line initiation for a tender. It shows the initiation result
 * read-only and collects a numeric confirmation answer. The caller must set Details and Item
 * before loading. The answer field and an optional SMS status field are built in LoadData, because
 * their length and id come from Details. Submitting sends the answer for the operation, opens the
 * tender credits list, shows a success toast, runs the success callback and removes this page.
 */
using Api.Core;
using Api.Core.Exceptions;
using App.Core.Validation;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using static TelleTix.GuiHelper;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Pages;
using App.Core;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using Xamarin.Forms;
using TelleTix.ViewModels.Confirmation;

namespace TelleTix.ViewModels.WmDebt.Tender
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
    public class AcceptConfirm : FormViewModelBase
    {
	    public TalvoTorWebModelsWmDebtInitiateCreditLineResult Details { get; set; }
	    public TalvoTorWebModelsWmDebtDebtTender Item { get; set; }

	    private readonly QuaritroUserModel _user;
	    private InputField _answer;

	    private readonly OneRowTextDisplayField _toPurse;
	    private readonly OneRowTextDisplayField _amount;
	    private readonly OneRowTextDisplayField _amountToReturn;
	    private readonly OneRowTextDisplayField _duration;
	    private readonly OneRowTextDisplayField _rate;
	    private readonly OneRowTextDisplayField _repayment;
	    private readonly ImageOneRowTextDisplayField _correspondent;

        public AcceptConfirm(QuaritroUserModel user)
        {
	        _user = user;
	        Title = SR.WmDebt_Tender_Create_Title;

	        _correspondent = new ImageOneRowTextDisplayField { Label = SR.WmDebt_CreditLine_Lender };
            AddField(_correspondent);

            _toPurse = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLines_Create_FromPurse };
            AddField(_toPurse);

            _amount = new OneRowTextDisplayField { Label = SR.WmDebt_Credit_Amount, TextColor = GuiHelper.Colors.NegativeAmountColor };
            AddField(_amount);

            _amountToReturn = new OneRowTextDisplayField {Label = SR.WmDebt_Tender_Index_AmountToReturn, TextColor = GuiHelper.Colors.PositiveAmountColor};
            AddField(_amountToReturn);

            _duration = new OneRowTextDisplayField {Label = SR.WmDebt_Tender_Index_Duration};
            AddField(_duration);

			_rate = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLine_ReturnPercent };
            AddField(_rate);

            _repayment = new OneRowTextDisplayField { Label = SR.WmDebt_Credit_ReturnPeriodicity };
            AddField(_repayment);

	        // Disabled until LoadData has filled the fields from Details.
	        DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            _correspondent.Value = Details.Wmid.GetCorrText(Details.WmidNick);
	        _correspondent.Source = Details.Wmid.GetCorrIcon();
	        _toPurse.Value = Details.Purse;
	        _amount.Value = $"{Details.Amount.FormatDecimal()} {Details.Purse.GetCurrency()}";
	        // The repay sum is worked out from the amount and period returned by the initiation.
	        _amountToReturn.Value = $"{Item.GetAmountToReturn(Details.Amount, Details.Period).FormatDecimal()} {Item.Currency}";
			_rate.Value = $"{Details.DailyPercent.FormatDecimal()} {SR.WmDebt_CreditLine_ReturnPercent_Hint}";
            // The periodicity text comes from the static helper on Create.
            _repayment.Value = Create.GetPeriodicity(Details.Periodicity);
            var durationText = Details.Period.GetCountText(SR.WmDebt_Tender_Index_DurationDay,
                SR.WmDebt_Tender_Index_Duration2Day, SR.WmDebt_Tender_Index_DurationManyDay);
            _duration.Value = durationText;

            // The field's maximum length and placeholder both follow Details.AnswerLength.
            _answer = new InputField { Label = SR.Confirmation_Sms_Answer, Placeholder = Details.AnswerLength.GetConfirmationPlaceholder(), KeyboardType = Keyboard.Numeric, MaxLength = Details.AnswerLength};
            // Requires exactly AnswerLength digits. With AnswerLength 6, "123456" passes and
            // "12345" fails. The doubled braces in the interpolated string produce literal braces
            // around the length.
            _answer.SetValidator(new RegexValidator($"^\\d{{{Details.AnswerLength}}}$", SR.Validation_IncorrectValue));
            AddField(_answer);
	        _answer.Focus();

            // The status field that polls the SMS status is added only when the result carries a
            // secure SMS id.
            if (!string.IsNullOrEmpty(Details.SecureSmsId))
            {
                var statusField = new SmsStatusField(_user.Confirmation) {SmsId = Details.SecureSmsId};
                AddField(statusField);
                statusField.StartPollingForStatus();
            }

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
	        var ac = new TalvoTorWebModelsWmDebtDebtConfirmModel {Answer = _answer.Value};
	        // Uses the operation id from the initiation result. If this call throws, nothing after
	        // it runs and the page stays open.
	        await _user.WmDebt.TenderConfirm(Details.OperationId, ac).ConfigureAwait(true);

	        // The success callback runs after the credits list is pushed and before this page is
	        // removed.
	        await Navigation.PushAsync<Credits>((vm, p) => { vm.Type = TalvoTor.Api.Core.WmDebt.CreditOperationTypes.Tender; }).ConfigureAwait(true);
			Dialogs.Toast(SR.Transaction_Create_Success);
			await GetSuccessCallback().ConfigureAwait(true);
			await Navigation.RemoveAsync(this).ConfigureAwait(true);
        }
    }
}
