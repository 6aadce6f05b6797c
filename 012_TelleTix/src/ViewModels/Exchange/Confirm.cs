/*
 * Shows a read-only confirmation screen for an exchange between two purses, then finishes that
 * exchange. The constructor lays out the display fields and the confirmation field, hides the main
 * action and disables the form. LoadData fetches the operation's details by OperationId, fills the
 * fields and only then starts confirmation. CompleteOperation completes the exchange and navigates
 * to the purses root.
 */
using System;
using System.Threading.Tasks;
using App.Core.Model;
using Api.Core;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Exchange
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : ConfirmableFormViewModel
    {
        private readonly QuaritroUserModel _user;
        private readonly OneRowTextDisplayField _fromPurse;
        private readonly OneRowTextDisplayField _payAmount;
        private readonly OneRowTextDisplayField _receiveAmount;
        private readonly OneRowTextDisplayField _toPurse;
        private readonly OneRowTextDisplayField _rates;

        public Confirm(AppModel model, QuaritroUserModel user) : base(user.Confirmation, model)
        {
            _user = user;
            Title = SR.Exchange_Confirm_Title;

            AddField(new SectionHeaderField() { Label = SR.Transaction_Confirm_Details });

            _fromPurse = new OneRowTextDisplayField() { Label = SR.Exchange_Index_FromPurse };
            AddField(_fromPurse);
            _toPurse = new OneRowTextDisplayField() { Label = SR.Exchange_Index_ToPurse };
            AddField(_toPurse);
            _payAmount = new OneRowTextDisplayField() { Label = SR.Exchange_Index_PayAmount, TextColor = Colors.NegativeAmountColor };
            AddField(_payAmount);
            _receiveAmount = new OneRowTextDisplayField() { Label = SR.Exchange_Index_ReceiveAmount, Hint = SR.Exchange_Index_ReceiveAmount_Hint, TextColor = Colors.PositiveAmountColor };
            AddField(_receiveAmount);
            _rates = new OneRowTextDisplayField() { Label = SR.Exchange_Index_Rates };
            AddField(_rates);

            // Added last, so the confirmation field sits below all the exchange details.
            AddField(Confirmation);

            MainActionVisible = false;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var detailsTask = _user.Exchange.GetDetails(OperationId);
            // Resumes on the captured context because the field updates below run after this
            // await.
            await Task.WhenAll(detailsTask).ConfigureAwait(true);
            var details = detailsTask.Result;

            var commission = details.Comission;
            var fromPurse = details.FromPurse.GetCurrency();
            var toPurse = details.ToPurse.GetCurrency();
            
            // F2 keeps two decimals: an amount of 12.5 shows as "12.50" followed by the source
            // purse's currency.
            _payAmount.Value = String.Format("{0:F2} {1}", details.Amount, fromPurse);
            // A commission of 1.5 gives "+", the label and "1.50" with the currency; zero or
            // negative uses "{0} 0", which shows the label and a literal 0 and ignores the other
            // arguments.
            _payAmount.Hint = String.Format(commission > 0 ? "+{0} {1:F2} {2}" : "{0} 0", SR.Transaction_Create_Comission, commission, fromPurse);
            _receiveAmount.Value = String.Format("{0:F2} {1}", details.AmountToReceive, toPurse);
            _fromPurse.Value = details.FromPurse;
            _toPurse.Value = details.ToPurse;
            _rates.Value = String.Format(SR.Exchange_Confirm_RatesTemplate, details.DirectRates, details.InverseRates);

            // Confirmation starts only after every field is filled.
            await StartConfirmation().ConfigureAwait(false);
        }

        public async override Task CompleteOperation()
        {
            // If Complete throws, the navigation below never runs.
            await _user.Exchange.Complete(OperationId).ConfigureAwait(true);
            await NavigationHelper.PursesRoot.ConfigureAwait(false);
        }
    }
}
