/*
 * Shows a read-only summary of a credit line being accepted, with the correspondent labelled as
 * lender, and submits the numeric confirmation code. The constructor builds and disables the
 * summary fields. LoadData first fetches WmDebt options, fills the fields from Details, adds an
 * optional income alert, the code input and an optional SMS poller, then enables the form.
 * SubmitAction completes the operation and removes this page without opening another.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Validation;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using TelleTix.ViewModels.Confirmation;
using App.Utils.Extensions;

namespace TelleTix.ViewModels.WmDebt.CreditLines
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class ConfirmAccept : FormViewModelBase
    {
        /// <summary>
        /// Supplies the WmDebt API for options and completion, and the confirmation service for the
        /// SMS poller.
        /// </summary>
        readonly QuaritroUserModel _user;

        /// <summary>
        /// Assigned in LoadData because its length and validator come from Details.AnswerLength.
        /// </summary>
        InputField _answer;
        readonly OneRowTextDisplayField _amount;
        readonly OneRowTextDisplayField _duration;
        readonly OneRowTextDisplayField _rate;
        readonly OneRowTextDisplayField _repayment;
        readonly ImageOneRowTextDisplayField _correspondent;

        /// <summary>
        /// Must be set before LoadData, which reads it without a null check.
        /// </summary>
        public TalvoTorWebModelsWmDebtInitiateCreditLineResult Details { get; set; }

        public ConfirmAccept(QuaritroUserModel user)
        {
            _user = user;

            Title = SR.WmDebt_CreditLine_Accept_Title;

            _correspondent = new ImageOneRowTextDisplayField { Label = SR.WmDebt_CreditLine_Lender };

            AddField(_correspondent);

            _amount = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLines_Create_Amount };

            _amount.TextColor = Colors.PositiveAmountColor;

            AddField(_amount);

            _duration = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLines_Create_SelectDuration };

            AddField(_duration);

            _rate = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLine_ReturnPercent };

            AddField(_rate);

            _repayment = new OneRowTextDisplayField { Label = SR.WmDebt_Credit_ReturnPeriodicity };

            AddField(_repayment);

            // Disabled until LoadData finishes. A failed options request leaves the form disabled
            // with empty values.
            DisableForm();
        }

        /// <summary>
        /// Holds the options from the latest LoadData. Its CreditLineIncomeAlert decides whether an
        /// alert is shown.
        /// </summary>
        TalvoTorWebModelsWmDebtOptionsModel _opts;

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Awaited before any field is filled, so every value appears only after the options
            // arrive.
            var opts = await _user.WmDebt.GetOptions().ConfigureAwait(true);

            _opts = opts;

            _correspondent.Value = Details.Wmid.GetCorrText(Details.WmidNick);
            _correspondent.Source = Details.Wmid.GetCorrIcon();
            _amount.Value = $"{Details.Amount.FormatDecimal()} {Details.Purse.GetCurrency()}";
            _rate.Value = $"{Details.DailyPercent.FormatDecimal()} {SR.WmDebt_CreditLine_ReturnPercent_Hint}";
            _repayment.Value = Create.GetPeriodicity(Details.Periodicity);

            var durationText = Details.Period.GetCountText(SR.WmDebt_Tender_Index_DurationDay,
                    SR.WmDebt_Tender_Index_Duration2Day, SR.WmDebt_Tender_Index_DurationManyDay);

            _duration.Value = durationText;

            // The alert is added before the answer field, so it sits between the summary and the
            // code input.
            if (!string.IsNullOrEmpty(_opts.CreditLineIncomeAlert))
            {
                AddField(new HtmlTextOnlyField { Label = _opts.CreditLineIncomeAlert });
            }

            _answer = new InputField
            {
                Label = SR.Confirmation_Sms_Answer,
                Placeholder = Details.AnswerLength.GetConfirmationPlaceholder(),                
                KeyboardType = Xamarin.Forms.Keyboard.Numeric
            };

            _answer.MaxLength = Details.AnswerLength;
            // For AnswerLength 4 the pattern becomes ^\d{4}$, so only exactly four digits pass.
            _answer.SetValidator(
                new RegexValidator($"^\\d{{{Details.AnswerLength}}}$", 
                    SR.Validation_IncorrectValue, true));

            AddField(_answer);

            _answer.Focus();

            // Polling starts only when the server returned a secure SMS id.
            if (!string.IsNullOrEmpty(Details.SecureSmsId))
            {
                var poll = new SmsStatusField(_user.Confirmation)
                {
                    SmsId = Details.SecureSmsId
                };

                AddField(poll);

                poll.StartPollingForStatus();
            }

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            TalvoTorWebModelsWmDebtDebtConfirmModel confirm = new TalvoTorWebModelsWmDebtDebtConfirmModel();

            confirm.Answer = _answer.Value;

            // A failure here skips the toast, the callback and page removal.
            await _user.WmDebt.CreditLineComplete(Details.OperationId, confirm).ConfigureAwait(true);

            Dialogs.Toast(SR.Transaction_Create_Success);

            await GetSuccessCallback().ConfigureAwait(true);

            // Unlike the creation flow, no list page is pushed. Removing this page returns to
            // whatever page lies below it.
            await Navigation.RemoveAsync(this, false).ConfigureAwait(true);
        }
    }
}
