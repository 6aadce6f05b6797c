/*
 * Wraps one incoming invoice as a list row, copying its id, system, date and state and deriving
 * the icons and text from the invoice. Only an invoice whose state is NUMBER_0 gets context
 * actions: Pay opens the pay page, and Reject asks for confirmation and then calls the API. After
 * either action succeeds, the row updates the invoice state itself, refreshes the status icon and
 * removes the actions. Tapping the row opens the invoice details.
 */
using System;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.PayInvoice;
using IO.Swagger.Model;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Location;
using System.Threading.Tasks;
using TelleTix.Core.Mvvm;
using TelleTix.Models;
using Xamarin.Forms;
using Api.Portable.Core;

namespace TelleTix.ViewModels.IncomeInvoices
{
	public class ListItem : DetailsListItemBase
    {
        public long Id { get; set; }
        public int SystemId { get; set; }
        
		public int State { get; set; }
        public DateTime IssueDate { get; set; }

        public TalvoTorWebModelsInvoice Item { get; set; }

        public ListItem(QuaritroUserModel user, TalvoTorWebModelsInvoice p, ViewModelNavigation nav)
        {
            var issueDate = p.IssueDate;
            Id = p.Id;
            SystemId = p.SystemId;
            Item = p;
            ImagePath = p.CorrWmid.GetCorrIcon();
            DateText = p.IssueDate.LocalPrettify();
            IssueDate = issueDate;
            State = (int) p.State;
            StatusImage = p.GetStateIcon();
            // The title and details are kept as functions, so each call rebuilds them from the
            // current invoice.
            FormattedTextFunc = () => p.GetCorrListItemTitle();
            FormattedDetailsFunc = () => p.GetCorrListItemDetails();

            if (p.State == TalvoTorWebModelsInvoice.StateEnum.NUMBER_0)
            {
                AddContextAction(new MenuItem
                {
                    Text = Resx.SR.IncomingInvoice_List_Pay,
                    Command = new Command(async () =>
                    {
                        await nav.PushAsync<PayInvoice.Index>((vm, page) =>
                        {
                            vm.Id = p.Id;
                            vm.SystemId = p.SystemId;
                            // The pay page runs this only after a successful payment; it marks the
                            // invoice as NUMBER_1 and drops both actions so it can't be paid or
                            // rejected again from this row.
                            vm.AddSuccessCallback(() =>
                            {
                                p.State = TalvoTorWebModelsInvoice.StateEnum.NUMBER_1;
                                StatusImage = p.GetStateIcon();
                                ClearContextActions();
                                return null;
                            });
                        });
                    })
                });

                AddContextAction(new MenuItem
                {
                    Text = Resx.SR.IncomingInvoice_List_Reject,
                    IsDestructive = true,
                    Command = new ApiCallCommand(async () =>
                    {
                        // Nothing happens unless the user confirms the dialog.
                        if (await UserDialogsHelper.Confirm(Resx.SR.IncomingInvoice_List_DoYouReallyWantToReject).ConfigureAwait(true))
                        {
                            await user.IncomingInvoices.Reject(p.Id, p.SystemId).ConfigureAwait(true);
                            // If Reject throws, neither the check-in event nor the local state
                            // change below takes place.
                            CheckInUtil.QueueEventAndStartUpload(CheckInEventType.InvoiceRejected, p.Id);
                            
                            p.State = TalvoTorWebModelsInvoice.StateEnum.NUMBER_2;
                            StatusImage = p.GetStateIcon();
                            ClearContextActions();
                        }
                    })
                });
            }
        }

        protected override Task Navigate()
        {
            return Navigation.PushAsync<Details>((v, page) =>
            {
                // Details gets only Id and SystemId and loads the invoice on its own.
                v.Id = Id;
                v.SystemId = SystemId;
            });
        }

        /// <summary>
        /// Two rows are equal when Id, State and SystemId all match, so a row whose state has
        /// changed is no longer equal to its older copy.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as ListItem;
            return item != null &&
                   Id == item.Id &&
                   State == item.State &&
                   SystemId == item.SystemId;
        }

        public override int GetHashCode()
        {
            // A constant hash means equal rows always share a hash code, and hashed lookups fall
            // back to Equals for every row.
            return 0;
        }

    }
}
