/*
 * Shows one notification as a list of detail fields and marks it read on the server. LoadData uses
 * Item if a caller set it, or else fetches it by Id from the notifications source taken from the
 * user. It then adds the sender with its icon, the subject through AddFieldIfNotEmpty, the text
 * and the local creation date. Last, it starts MarkRead in the background.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core.Model;
using TelleTix.Core.Notifications;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Notifications
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Details : DetailsViewModelBase
    {
        private readonly NotificationsMemoryCachedSource _dao;

        public long Id { get; set; }
        public TalvoTorWebModelsNotificationsNotificationModel Item { get; set; }

        public Details(QuaritroUserModel user)
        {
            _dao = user.NotificationsSource;
            Title = Resx.SR.Notifications_Details_Title;

            PopOnInitException = true;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Setting Item before loading skips the fetch, so Id needs to be set only when Item is
            // not.
            if (Item == null)
            {
                var item = await _dao.GetById(Id).ConfigureAwait(true);
                Item = item;
            }

            Fields.Add(new ImageField(Item.GetIcon(),
                Resx.SR.Notifications_Details_From,
                Item.Sender,
                false));

            AddFieldIfNotEmpty(Resx.SR.Notifications_Details_Subject, Item.Subject);

            Fields.Add(new DetailsField(
                Resx.SR.Notifications_Details_Text,
                Item.Text, true, false)
            );

            Fields.Add(new DetailsField(
                Resx.SR.Notifications_Details_Date, Item.Created.FormatLocal(), isCopyable: true));

            // This runs after all the fields are added, so the page does not wait for the server
            // before it fills.
            MarkRead();
        }

        private void MarkRead()
        {
            // Only a notification still flagged as new is sent. The call is queued on the thread
            // pool, so LoadData returns without waiting for it.
            if (Item.IsNew)
                ThreadPool.QueueUserWorkItem(async s =>
                {
                    try
                    {
                        await _dao.MarkRead(new[] { Item.Id });
                        // The flag is cleared only after MarkRead returns without error. Any
                        // exception is caught and dropped, so IsNew then stays true.
                        Item.IsNew = false;
                    }
                    catch (Exception)
                    {
                        
                    }
                });
        }
    }
}
