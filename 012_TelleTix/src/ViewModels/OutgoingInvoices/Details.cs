/*
 * Shows one outgoing invoice as a list of labelled fields plus a toolbar action. The caller sets
 * Id and PseudoPurse before loading, as ListItem.Navigate does. LoadData then fetches the invoice
 * by Id and by the pseudo purse's SystemId and Name, and rebuilds Fields and ToolbarItems from it.
 * Some fields carry commands that navigate to the correspondent, the issuing purse or the paying
 * transaction. The Redo toolbar item opens the Create view prefilled from the same invoice.
 */
using System.Threading.Tasks;
using TelleTix.Core.Mvvm;
using IO.Swagger.Api;
using IO.Swagger.Model;
using App.Core;
using TelleTix.Pages;
using App.Utils.Extensions;
using TelleTix.Models;
using Api.Core;
using Xamarin.Forms;
using Resx;
using TelleTix;
using TelleTix.Extensions;
using TelleTix.Core.Model;
using TalvoTor.Api.Core.PseudoPurses;
using App.Core.Exceptions;
using Api.Portable.Core;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Views;

namespace TelleTix.ViewModels.OutgoingInvoices
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Details : DetailsViewModelBase
    {
        /// <summary>
        /// User model whose OutgoingInvoices API supplies the invoice shown here.
        /// </summary>
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// Id and PseudoPurse identify the invoice to load; they must be assigned before LoadData
        /// runs, because the request reads them directly.
        /// </summary>
        public long Id { get; set; }
        public PseudoPurseId PseudoPurse { get; set; }

        public Details(QuaritroUserModel user)
        {
            _user = user;

            Title = SR.OutgoingInvoice_Details_Title;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            TalvoTorWebModelsInvoice invoice = await _user.OutgoingInvoices.Get(
                Id, PseudoPurse.SystemId, PseudoPurse.Name
            );

            // Both collections are cleared before being refilled, so a refresh replaces the
            // previous fields and toolbar items instead of appending duplicates.
            Fields.Clear();
            ToolbarItems.Clear();

            // The first field shows the correspondent's icon and text; tapping it navigates by the
            // correspondent's WMID.
            var payerImage = new ImageField(ImageExtensions.GetCorrIcon(invoice.CorrWmid), SR.OutgoingInvoice_Details_Receiver, invoice.GetCorrText(), true)
            {
                NavigateCommand = NavigationHelper.CreateNavigateWmidCommand(invoice.CorrWmid)
            };
            Fields.Add(payerImage);

            // The store order id appears only when it is positive; zero or a negative value leaves
            // the field out.
            if (invoice.StoreOrderId > 0)
            {
                Fields.Add(new DetailsField(SR.OutgoingInvoice_Details_IdInStore, invoice.StoreOrderId.ToString()));
            }

            Fields.Add(new DetailsField(SR.OutgoingInvoice_Details_IssueDate, invoice.IssueDate.FormatLocal()));
            Fields.Add(new DetailsField(SR.OutgoingInvoice_Details_Amount, $"{invoice.Amount.Format()} {invoice.IssuerPurse.GetCurrency()}"));
            Fields.Add(new DetailsField(SR.OutgoingInvoice_Details_Description, invoice.Description));
            // Unlike Description, which is always added, Address is skipped when empty.
            AddFieldIfNotEmpty(SR.OutgoingInvoice_Details_Address, invoice.Address);

            Fields.Add(new DetailsField(
                SR.OutgoingInvoice_Details_Purse,
                invoice.IssuerPurse
            )
            {
                NavigateCommand = NavigationHelper.CreateNavigatePurseDetailsCommand(invoice.IssuerPurse, invoice.SystemId)
            });

            Fields.Add(new DetailsField(SR.OutgoingInvoice_Details_Valid, invoice.TimeLiveDays));

            // The same ProtectionPeriodDays value is labelled as a credit period for credit
            // invoices and as a protection period otherwise.
            Fields.Add(new DetailsField(
                invoice.IsCredit() ? SR.IncomingInvoice_Details_CreditPeriod : SR.OutgoingInvoice_Details_ProtectionPeriod,
                invoice.ProtectionPeriodDays
            ));

            // Without a PayDate there is no date row. With one, the label reads as a refusal date
            // when the state is Refused, and as a payment date for any other state.
            if (invoice.PayDate != null)
            {
                Fields.Add(new DetailsField(
                    (InvoiceStates)invoice.State == InvoiceStates.Refused ? SR.OutgoingInvoice_Details_RefuseDate : SR.OutgoingInvoice_Details_PayDate,
                    invoice.PayDate.FormatLocal()
                ));
            }
            
            // The transaction link appears only for a positive TransId. The transaction details
            // view receives that id and a pseudo purse built from the invoice's SystemId and
            // IssuerPurse.
            if (invoice.TransId > 0)
            {
                Fields.Add(new DetailsField(SR.OutgoingInvoice_Details_Transaction, invoice.TransId.ToString())
                {
                    NavigateCommand = new Command(async () => 
                    {
                        await Navigation.PushAsync<Transactions.Details.Index>((vm, page) => 
                        {
                            vm.Id = invoice.TransId;
                            vm.PseudoPurse = new PseudoPurseId(invoice.SystemId, invoice.IssuerPurse);
                        }).ConfigureAwait(false);
                    })
                });
            }

            Fields.Add(new ImageField(invoice.GetStateIcon(), SR.OutgoingInvoice_Details_State, invoice.StateDescription));
            Fields.Add(new DetailsField(SR.OutgoingInvoice_Details_Id, $"{invoice.Id}"));

            // Redo passes the whole invoice to CreateInvoiceDataSource, so the creation form
            // starts from this invoice's data.
            AddToolbarItem(SR.OutgoingInvoice_Details_Redo, ImageHelper.Toolbar.Redo, new Command(async () =>
            {
                await Navigation.PushAsync<Create>((vm, page) => 
                {
                    vm.DataSource = new CreateInvoiceDataSource(invoice);
                }).ConfigureAwait(false);
            }));
        }
    }
}
