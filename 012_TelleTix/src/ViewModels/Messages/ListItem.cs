/*
 * Wraps one API message as a list row, copying its id, date, correspondent text and icon, and
 * giving delegates that build the title and detail text. Tapping a row opens the details page for
 * that id. A static helper builds a correspondent's context menu with entries for details,
 * sending, issuing an invoice and, optionally, deleting after confirmation. Two rows count as
 * equal when their ids and the message's new flag match.
 */
using System;
using System.Collections.Generic;
using App.Core.DevicePlatform;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Dialogs;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Cells;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
    public class ListItem : DetailsListItemBase
    {
        public long Id { get; set; }
        public string Corr { get; set; }
        public DateTime SentDate { get; set; }

        public TalvoTorWebModelsMessagesMessage Item { get; set; }

        /// <summary>
        /// Item keeps the source message so that Equals can read its IsNew flag later.
        /// </summary>
        public ListItem(TalvoTorWebModelsMessagesMessage p) : base()
        {
            Item = p;

            Id = p.Id;
            SentDate = p.SentDate;

            ImagePath = p.GetCorrIcon();

            Corr = p.GetCorrText();

            DateText = p.SentDate.LocalPrettify();

            if (p.IsIncome && p.IsNew)
            {
                // The title and details are delegates, so their text is computed from p each time
                // they are invoked, not once at construction.
                FormattedTextFunc = () => p.GetCorrListItemTitle();
                FormattedDetailsFunc = () => p.GetListDetail();
            }
            else
            {
                FormattedTextFunc = () => p.GetCorrListItemTitle();
                FormattedDetailsFunc = () => p.GetListDetail();
            }
        }

        /// <summary>
        /// The row menu of a correspondent met in a list: their card (with showCorr), send WM,
        /// issue an invoice and, with onDeleted, delete the correspondent.
        /// </summary>
        public static List<MenuItem> GetContextMenu(QuaritroUserModel user, string wmid, string nick, IDevicePlatform device, Func<Task> onDeleted, bool showCorr = false)
        {
            var items = new List<MenuItem>();
            // The details entry is added only when showCorr is true, so by default the menu has
            // two or three entries.
            if (showCorr)
            {
                items.Add(new MenuItem
                {
                    Text = SR.Correspondent_List_Details,
                    Command = new Command(async () => await Navigation.PushAsync<CorrDetailsIndex>((v, page) => v.Wmid = wmid, false).ConfigureAwait(false))
                });
            }
            items.Add(new MenuItem
            {
                Text = SR.Correspondent_List_SendWm,
                Command = new Command(async () => await Navigation.PushAsync<WmToPurse.Index>((v, page) => v.DataSource = new WmToPurse.WmToPurseDataSource { CorrWmid = wmid }).ConfigureAwait(false))
            });
            items.Add(new MenuItem
            {
                Text = SR.Correspondent_List_IssueInvoice,
                Command = new Command(async () => await Navigation.PushAsync<OutgoingInvoices.Create>((v, page) => v.DataSource = new OutgoingInvoices.CreateInvoiceDataSource(wmid)).ConfigureAwait(false))
            });
            // A delete entry is offered only when a callback is given.
            if (onDeleted != null)
            {
                items.Add(new MenuItem
                {
                    Text = SR.Correspondent_List_Delete,
                    IsDestructive = true,
                    Command = new ApiCallCommand(async () =>
                    {
                        // Deletion runs only after the user confirms, and onDeleted is awaited
                        // only after the server delete completes, so if Delete throws the callback
                        // is not run.
                        if (await UserDialogsHelper.Confirm(string.Format(SR.Correspondent_List_DeleteConfirmationTemplate, wmid.GetCorrText(nick))).ConfigureAwait(true))
                        {
                            await user.Correspondents.Delete(wmid).ConfigureAwait(true);
                            await onDeleted().ConfigureAwait(false);
                        }
                    })
                });
            }
            return items;
        }

        protected override Task Navigate()
        {
            return Navigation.PushAsync<Details>((v, page) => v.Id = Id);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ListItem;

            // If obj is null or not a ListItem, other is null, Id == null is false, and &&
            // short-circuits before other.Item is read. Two rows with the same Id still differ if
            // one message's IsNew flag has changed.
            return Id == other?.Id && Item.IsNew == other.Item.IsNew;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps equal items hashing alike whatever fields Equals compares,
            // though every item falls into the same bucket.
            return 0;
        }
    }
}
