/*
 * Shows one loan, fetched by its Id, as a list of label and value rows, and offers a toolbar
 * button that opens that loan's payment list with the same Id. A second class builds a read-only
 * form block for a credit line, with one layout when the line is open and another when it is not.
 */
using Api.Core;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using TelleTix.Core.Model;
using TelleTix.Core.Extensions;
using TelleTix.Core.Attributes;
using TelleTix.Pages;
using TelleTix.Extensions;
using TelleTix.Controls.Models.DetailsFields;

namespace TelleTix.ViewModels.WmDebt
{
    /// <summary>
    /// Registration ties this view model to a details-list page whose cells are chosen by the
    /// TelleTix cell template selector.
    /// </summary>
    [RegisterViewAttribite(typeof(DetailsListPage<Views.TelleTixDetailsListPageCellTemplateSelector>))]
    public class Loan : DetailsViewModelBase
    {
        /// <summary>
        /// Supplies the WmDebt service that LoadData queries for the loan.
        /// </summary>
        private readonly QuaritroUserModel _user;

        /// <summary>
        /// Must be set before LoadData runs, because it is both the key of the credit request and
        /// the value handed to LoanPayments.
        /// </summary>
        public int Id { get; set; }

        public Loan(QuaritroUserModel user)
        {
            _user = user;
            // The command reads Id when it is tapped, not when it is built, so an Id assigned
            // after construction still reaches the payments page.
            var loanPaymentsCommand = new Command(async () =>
            {
                await Navigation.PushAsync<LoanPayments>((vm, p) =>
                {
                    vm.Id = Id;
                }, false).ConfigureAwait(false);
            });
            AddToolbarItem(new ToolbarItem()
            {
                Text = Resx.SR.WmDebt_LoanPayments_Title,
                Command = loanPaymentsCommand,
                IconImageSource = "assets/all/toolbar/toolbar_history.png"
            });
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // ConfigureAwait(true) keeps the continuation on the captured context, since the
            // rows added below feed the bound page.
            var cl = await _user.WmDebt.GetCredit(Id).ConfigureAwait(true);
            // Every load rebuilds the rows, so a refresh does not stack them.
            Fields.Clear();
            // An empty or null Currency falls back to the currency derived from PurseRet, and
            // every amount row below uses the result.
            var currency = string.IsNullOrEmpty(cl.Currency) ? cl.PurseRet.GetCurrency() : cl.Currency;
            Fields.Add(new DetailsField(Resx.SR.Scannerit_Core_EntityName, cl.CorrWmid.GetCorrText(cl.CorrNick)));
            // The 0.00 format always shows two decimals, so an amount of 1500 appears as "1500.00"
            // followed by the currency. The decimal separator follows the current culture.
            Fields.Add(new DetailsField(Resx.SR.WmDebt_Amount, $"{cl.Amount:0.00} {currency}"));
            // The status is a FormattedString so that only its text takes the accent colour.
            Fields.Add(new DetailsField(Resx.SR.WmDebt_Loan_LoanStatus, new FormattedString { Spans = { new Span { Text = cl.StateDescription, TextColor = GuiHelper.Colors.Accent } } }));
            Fields.Add(new DetailsField(Resx.SR.WmDebt_Loan_NextReturnAmount, $"{cl.NextPaymentAmount:0.00} {currency}"));
            // A default DateTime means there is no next payment date, so the row gets null instead
            // of a "01.01.0001" date.
            Fields.Add(new DetailsField(Resx.SR.WmDebt_Loan_NextReturnDate, cl.NextPaymentDate == default ? null : cl.NextPaymentDate.ToString("dd.MM.yyyy")));
            // With no credit line, the interest rate value is null rather than an exception.
            Fields.Add(new DetailsField(Resx.SR.WmDebt_Credit_InterestRate, cl.CreditLine?.ReturnPercentString));
            Fields.Add(new DetailsField(Resx.SR.WmDebt_Loan_ReturnTermsPeriodicity, cl.ReturnPeriodicityString));
            Fields.Add(new DetailsField(Resx.SR.WmDebt_Loan_Period, cl.ReturnDate.ToString("dd.MM.yyyy")));
            return;
        }
    }

    [InputViewTypeAttribite(typeof(Controls.Views.CompositeFormPartView))]
    public class CreditLinePart : Controls.Models.CompositeFormPart
    {
        public CreditLinePart(TalvoTorWebModelsWmDebtCreditLine result)
        {
            // The 5-unit left padding indents the block relative to its container.
            Padding = new Thickness(5, 0, 0, 0);

            // A line that is not open shows only a state row with the not-open text. An open line
            // shows amount, return period, percent, periodicity and state, in that order.
            if (!result.IsOpened)
            {
                AddField(new Controls.Models.FormFields.OneRowTextDisplayField()
                {
                    Label = Resx.SR.WmDebt_CorrDebtLines_State,
                    Value = Resx.SR.WmDebt_CorrDebtLines_NotOpen
                });
            }
            else
            {
                AddField(new Controls.Models.FormFields.OneRowTextDisplayField()
                {
                    Label = Resx.SR.WmDebt_CorrDebtLines_Amount,
                    Value = result.AmountString
                });

                AddField(new Controls.Models.FormFields.OneRowTextDisplayField()
                {
                    Label = Resx.SR.WmDebt_CorrDebtLines_ReturnPeriod,
                    Value = result.ReturnPeriodString
                });

                AddField(new Controls.Models.FormFields.OneRowTextDisplayField()
                {
                    Label = Resx.SR.WmDebt_CorrDebtLines_ReturnPercent,
                    Value = result.ReturnPercentString
                });

                AddField(new Controls.Models.FormFields.OneRowTextDisplayField()
                {
                    Label = Resx.SR.WmDebt_CorrDebtLines_ReturnPeriodicity,
                    Value = result.ReturnPeriodicityString
                });

                AddField(new Controls.Models.FormFields.OneRowTextDisplayField()
                {
                    Label = Resx.SR.WmDebt_CorrDebtLines_State,
                    Value = result.StateDescription
                });
            }
        }
    }
}
