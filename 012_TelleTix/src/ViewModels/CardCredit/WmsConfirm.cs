/*
 * Shows a read-only confirmation form for paying an incoming invoice to a card, and lets the user
 * confirm or reject it. The constructor builds display fields for purse, card, amount and comment,
 * adds the inherited Confirmation field, hides the main action and disables the form. LoadData
 * then fetches the operation's transaction details through a ConfirmModel, fills the fields and
 * starts the confirmation step. CompleteOperation finishes the payment by OperationId, queues an
 * InvoicePaid check-in event and opens the new transaction's details. The toolbar reject command
 * works separately from this flow, using InvoiceId and SystemId.
 */
using App.Core.Model;
using TelleTix.Core.Model;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Models.PayInvoice;
using TelleTix.Core.Location;
using TelleTix.ViewModels.Transactions.Details;
using TalvoTor.Api.Core.PseudoPurses;

namespace TelleTix.ViewModels.CardCredit
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class WmsConfirm : ConfirmableFormViewModel
    {
        public string Card { get; set; }
        public long InvoiceId { get; set; }
        public int SystemId { get; set; }

        private readonly QuaritroUserModel _user;

        private readonly OneRowTextDisplayField _purse;
        private readonly OneRowTextDisplayField _card;
        private readonly OneRowTextDisplayField _amount;
        private readonly OneRowTextDisplayField _comment;
        private readonly Xamarin.Forms.Command _rejectCommand;

        /// <summary>
        /// Drives the reject command's CanExecute, so the toolbar item is disabled while a
        /// rejection is running; the finally block always clears it.
        /// </summary>
        private bool _isRejecting = false;
        /// <summary>
        /// Filled by LoadData; CompleteOperation reads SystemId and FromPurse from it, so
        /// completion depends on loading having finished.
        /// </summary>
        private TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel _details;

        public WmsConfirm(AppModel appModel, QuaritroUserModel user) : base(user.Confirmation, appModel)
        {
            this._user = user;

            Title = Resx.SR.Card_Credit_Title;

            _purse = new OneRowTextDisplayField
            {
                Label = Resx.SR.Transaction_Create_FromPurse
            };
            AddField(_purse);

            _card = new OneRowTextDisplayField
            {
                Label = Resx.SR.Card_Credit_ToCard
            };
            AddField(_card);

            _amount = new OneRowTextDisplayField
            {
                Label = Resx.SR.Transaction_Create_Amount
            };
            _amount.TextColor = GuiHelper.Colors.NegativeAmountColor;
            AddField(_amount);

            _comment = new OneRowTextDisplayField
            {
                Label = Resx.SR.Transaction_Create_Comment
            };
            AddField(_comment);

            AddField(Confirmation);

            // The fields only display values; the user acts through the confirmation field and the
            // toolbar reject item.
            MainActionVisible = false;
            DisableForm();

            _rejectCommand = new Core.ApiCallCommand(this, async () =>
            {
                try
                {
                    var res = await Dialogs.Confirm(Resx.SR.Card_Credit_DoYouReallyWantToReject, Resx.SR.No, Resx.SR.Yes).ConfigureAwait(true);
                    if (res)
                    {
                        _isRejecting = true;
                        // CanExecute is re-queried right after the flag is set, so the item greys
                        // out before the network call starts.
                        _rejectCommand.ChangeCanExecute();
                        await user.IncomingInvoices.Reject(InvoiceId, SystemId)
                            .ConfigureAwait(true);
                        // Reached only if Reject returns without throwing; on an exception the
                        // finally block re-enables the command and the page stays open.
                        CheckInUtil.QueueEventAndStartUpload(Core.Location.CheckInEventType.InvoiceRejected, InvoiceId);
                        await Navigation.RemoveAsync(this, true).ConfigureAwait(true);
                    }
                }
                finally
                {
                    _isRejecting = false;
                    _rejectCommand.ChangeCanExecute();
                }
            }, (s) => !_isRejecting);

            ToolbarItems.Add(new Xamarin.Forms.ToolbarItem
            {
                Text = Resx.SR.IncomingInvoice_Details_Reject,
                IconImageSource = "assets/all/toolbar/toolbar_cancel.png",
                Command = _rejectCommand
            });
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            Vc.StartVendorCheck(OperationId);
            var tdModel = new ConfirmModel
            {
                OperationId = OperationId
            };
            await tdModel.Init(_user).ConfigureAwait(true);
            _details = tdModel.TransDetails;

            var comission = _details.Comission;
            var currency = _details.FromPurse.GetCurrency();

            _amount.Value = $"{_details.Amount:F2} {currency}";
            // With a commission of 1.5 and currency X, the hint reads "+<commission label> 1.50
            // X"; a zero or negative commission shows "<commission label> 0".
            _amount.Hint = string.Format(comission > 0 ? "+{0} {1:F2} {2}" : "{0} 0", Resx.SR.Transaction_Create_Comission, comission, currency);

            // The part of SmsComission above Comission, e.g. 2.00 and 1.50 give 0.50; it is shown
            // on the confirmation field only when positive.
            var smsComission = _details.SmsComission - _details.Comission;

            if (smsComission > 0.00M)
            {
                Confirmation.SmsComission = $"{smsComission:F2} {currency}";
            }

            _comment.Value = _details.Notes;
            _purse.Value = _details.FromPurse;
            _card.Value = Card;

            // ConfigureAwait(false) is used here because no UI work follows in this method.
            await StartConfirmation()
                .ConfigureAwait(false);
        }

        public override async Task CompleteOperation()
        {
            var result = await _user.PayInvoice.Complete(OperationId)
                .ConfigureAwait(true);
            CheckInUtil.QueueEventAndStartUpload(Core.Location.CheckInEventType.InvoicePaid, InvoiceId);
            await Navigation.PushAsync<Transactions.Details.Index>((vm, p) =>
            {
                // The details page gets a pseudo-purse id built from the loaded system id and
                // source purse, plus the id returned by Complete.
                vm.PseudoPurse = new PseudoPurseId(_details.SystemId, _details.FromPurse);
                vm.Id = result.Id;
            }).ConfigureAwait(true);
            Dialogs.Toast(Resx.SR.Transaction_Create_Success);
        }
    }
}
