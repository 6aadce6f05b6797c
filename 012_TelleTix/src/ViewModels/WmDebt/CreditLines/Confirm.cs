/*
 * Shows a read-only summary of a credit line being created and submits the numeric confirmation
 * code the user types. The constructor adds the summary fields and disables the form. LoadData
 * reads Details, which must already be assigned, fills the fields, appends the code input and,
 * when there is one, an SMS status poller, then enables the form. SubmitAction sends the code for
 * Details.OperationId, opens the outgoing credit list and removes this page.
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
using TalvoTor.Api.Core.WmDebt;
using App.Utils.Extensions;

namespace TelleTix.ViewModels.WmDebt.CreditLines
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : FormViewModelBase
    {
        /// <summary>
        /// Supplies the WmDebt API used on submit and the confirmation service the SMS status
        /// poller is built with.
        /// </summary>
        readonly QuaritroUserModel _user;

        /// <summary>
        /// Not readonly because it is created in LoadData, where its length and validator depend on
        /// Details.AnswerLength. Being added there also places it below the summary fields.
        /// </summary>
        InputField _answer;
        readonly OneRowTextDisplayField _toPurse;
        readonly OneRowTextDisplayField _amount;
        readonly OneRowTextDisplayField _duration;
        readonly OneRowTextDisplayField _rate;
        readonly OneRowTextDisplayField _repayment;
        readonly ImageOneRowTextDisplayField _correspondent;

        /// <summary>
        /// Result of initiating the credit line; LoadData and SubmitAction dereference it without a
        /// null check, so it has to be set before the page loads.
        /// </summary>
        public TalvoTorWebModelsWmDebtInitiateCreditLineResult Details { get; set; }

        public Confirm(QuaritroUserModel user)
        {
            _user = user;

            Title = SR.WmDebt_CreditLines_Create_Title;

            _correspondent = new ImageOneRowTextDisplayField { Label = SR.WmDebt_CreditLine_Borrower };

            AddField(_correspondent);

            _toPurse = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLines_Create_FromPurse };

            AddField(_toPurse);

            _amount = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLines_Create_Amount };

            _amount.TextColor = Colors.PositiveAmountColor;

            AddField(_amount);

            _duration = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLines_Create_SelectDuration };

            AddField(_duration);

            _rate = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLine_ReturnPercent };

            AddField(_rate);

            _repayment = new OneRowTextDisplayField { Label = SR.WmDebt_Credit_ReturnPeriodicity };

            AddField(_repayment);

            // The form stays disabled until LoadData has filled the values and added the answer
            // field. If LoadData throws before EnableForm, it stays disabled.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            _correspondent.Value = Details.Wmid.GetCorrText(Details.WmidNick);
            _correspondent.Source = Details.Wmid.GetCorrIcon();
            _toPurse.Value= Details.Purse;
            // The currency suffix is derived from the purse, not from a separate field of Details.
            _amount.Value = $"{Details.Amount.FormatDecimal()} {Details.Purse.GetCurrency()}";
            _rate.Value = $"{Details.DailyPercent.FormatDecimal()} {SR.WmDebt_CreditLine_ReturnPercent_Hint}";
            _repayment.Value = Create.GetPeriodicity(Details.Periodicity);

            // GetCountText is given the one-day, two-day and many-day wordings and chooses among
            // them by the value of Period.
            var durationText = Details.Period.GetCountText(SR.WmDebt_Tender_Index_DurationDay,
                    SR.WmDebt_Tender_Index_Duration2Day, SR.WmDebt_Tender_Index_DurationManyDay);

            _duration.Value = durationText;

            _answer = new InputField
            {
                Label = SR.Confirmation_Sms_Answer,
                Placeholder = Details.AnswerLength.GetConfirmationPlaceholder(),                
                KeyboardType = Xamarin.Forms.Keyboard.Numeric
            };

            _answer.MaxLength = Details.AnswerLength;
            // With AnswerLength 6 the interpolated pattern is ^\d{6}$. The tripled braces produce
            // literal braces around the number, so exactly six digits match. MaxLength keeps the
            // field from taking more.
            _answer.SetValidator(
                new RegexValidator($"^\\d{{{Details.AnswerLength}}}$", 
                    SR.Validation_IncorrectValue, true));

            AddField(_answer);

            _answer.Focus();

            // The poller is added and started only when the server returned a secure SMS id.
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

            // If completion throws, none of the following navigation, toast or callback runs.
            await _user.WmDebt.CreditLineComplete(Details.OperationId, confirm).ConfigureAwait(true);

            // The list is pushed before this page is removed, so this confirmation is no longer on
            // the stack to go back to.
            await Navigation.PushAsync<List>((vm, p) => { vm.Type = CreditOperationTypes.Outgoing; }, false).ConfigureAwait(true);

            Dialogs.Toast(SR.Transaction_Create_Success);

            await GetSuccessCallback().ConfigureAwait(true);

            await Navigation.RemoveAsync(this, false).ConfigureAwait(true);
        }
    }
}
