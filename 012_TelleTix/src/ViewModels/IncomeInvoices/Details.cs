using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.PseudoPurses;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Location;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;
using static TelleTix.CommonImageHelper;

namespace TelleTix.ViewModels.IncomeInvoices
{
    /// <summary>
    /// Details of an invoice the user received; while it is unpaid it can be paid (main action)
    /// or rejected (toolbar).
    /// </summary>
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Details : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly Command _payCommand;
        private readonly Command _rejectCommand;
        private TalvoTorWebModelsInvoice _invoice;

        public long Id { get; set; }
        public int SystemId { get; set; }

        public Details(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.IncomingInvoice_Details_Title;

            _payCommand = new Command(async () =>
            {
                await Navigation.PushAsync<PayInvoice.Index>((vm, page) =>
                {
                    vm.Id = Id;
                    vm.SystemId = SystemId;
                    // Back from the paid invoice shows its new state.
                    vm.AddSuccessCallback(() => DoRefresh());
                }).ConfigureAwait(false);
            });

            _rejectCommand = new ApiCallCommand(this, async () =>
            {
                if (!await Dialogs.Confirm(SR.IncomingInvoice_List_DoYouReallyWantToReject).ConfigureAwait(true))
                    return;

                await _user.IncomingInvoices.Reject(Id, SystemId).ConfigureAwait(true);
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.InvoiceRejected, Id);
                await DoRefresh().ConfigureAwait(true);
            });
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var invoice = await _user.IncomingInvoices.Get(Id, SystemId).ConfigureAwait(true);
            _invoice = invoice ?? throw new global::App.Core.Exceptions.ViewModelInitException(SR.ViewModelInitException_DefaultMessage);

            Fields.Clear();
            ToolbarItems.Clear();
            MainActionCommand = null;

            Fields.Add(new ImageField(ImageExtensions.GetCorrIcon(invoice.CorrWmid), SR.IncomingInvoice_Details_Issuer, invoice.GetCorrText(), true)
            {
                NavigateCommand = NavigationHelper.CreateNavigateWmidCommand(invoice.CorrWmid)
            });

            if (invoice.StoreOrderId > 0)
                Fields.Add(new DetailsField(SR.IncomingInvoice_Details_IdInStore, invoice.StoreOrderId.ToString()));

            Fields.Add(new DetailsField(SR.IncomingInvoice_Details_IssueDate, invoice.IssueDate.FormatLocal()));
            Fields.Add(new DetailsField(SR.IncomingInvoice_Details_Amount, $"{invoice.Amount.Format()} {invoice.IssuerPurse.GetCurrency()}"));
            Fields.Add(new DetailsField(SR.IncomingInvoice_Details_Description, invoice.Description));
            AddFieldIfNotEmpty(SR.IncomingInvoice_Details_Address, invoice.Address);
            Fields.Add(new DetailsField(SR.IncomingInvoice_Details_Purse, invoice.IssuerPurse));
            Fields.Add(new DetailsField(SR.IncomingInvoice_Details_Valid, invoice.TimeLiveDays));
            Fields.Add(new DetailsField(
                invoice.IsCredit() ? SR.IncomingInvoice_Details_CreditPeriod : SR.IncomingInvoice_Details_ProtectionPeriod,
                invoice.ProtectionPeriodDays));

            // A rejected invoice's PayDate holds the date it was refused.
            if (invoice.PayDate != null)
            {
                Fields.Add(new DetailsField(
                    (InvoiceStates)invoice.State == InvoiceStates.Refused ? SR.IncomingInvoice_Details_RefuseDate : SR.IncomingInvoice_Details_PayDate,
                    invoice.PayDate.FormatLocal()));
            }

            if (invoice.TransId > 0)
            {
                Fields.Add(new DetailsField(SR.IncomingInvoice_Details_Transaction, invoice.TransId.ToString())
                {
                    NavigateCommand = new Command(async () =>
                        await Navigation.PushAsync<Transactions.Details.Index>((vm, page) =>
                        {
                            vm.Id = invoice.TransId;
                            vm.PseudoPurse = new PseudoPurseId(invoice.SystemId, invoice.IssuerPurse);
                        }).ConfigureAwait(false))
                });
            }

            Fields.Add(new ImageField(invoice.GetStateIcon(), SR.IncomingInvoice_Details_State, invoice.StateDescription));

            // Only an invoice not yet paid or rejected can be acted on.
            if ((InvoiceStates)invoice.State == InvoiceStates.New)
            {
                AddMainAction(SR.IncomingInvoice_Details_Pay, Fab.Ok, _payCommand);
                ToolbarItems.Add(new ToolbarItem
                {
                    Text = SR.IncomingInvoice_Details_Reject,
                    IconImageSource = (ImageSource)"assets/all/toolbar/toolbar_cancel.png",
                    Command = _rejectCommand
                });
            }
        }
    }
}
