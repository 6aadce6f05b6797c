/*
 * Pages through the user's notifications, using the last item's Id as the cursor for the next
 * page. Load restarts from cursor 0 and replaces Items, while LoadMore continues from the stored
 * MinEventId and appends. Load must therefore run before LoadMore.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DynamicData;
using IO.Swagger.Api;
using IO.Swagger.Model;
using App.Core;
using App.Core.Exceptions;
using App.Utils;
using Api.Core;
using App.Core.Model;
using TelleTix.Core.Model;
using TalvoTor.Api.Requests;
using TelleTix.Extensions;

namespace TelleTix.Models.CaldeTor
{
    public class NotificationsModel : Model
    {
        public SourceList<TalvoTorWebModelsCaldeTorNotificationViewModel> Items { get; } = new SourceList<TalvoTorWebModelsCaldeTorNotificationViewModel>();

        private readonly QuaritroUserModel _user;

        public int MinEventId { get; set; }

        public int PageSize { get; set; }

        public NotificationsModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            // Resetting the cursor means every Load starts again from the first page.
            MinEventId = 0;

            var pageTask = _user.CaldeTor.GetNotifications(MinEventId, PageSize);

            await Task.WhenAll(pageTask);

            var page = pageTask.Result;

            if (page == null)
                throw new ViewModelInitException();

            // Only a full page suggests there is more to fetch: with PageSize 20, a page of 20
            // items sets this to true and a page of 13 sets it to false.
            CanLoadMore = page.Count == PageSize;

            // An empty first page leaves both Items and the notification state unchanged.
            if (page.Any())
            {
                MinEventId = page.Last().Id;

                _user.Notifications.Reset(131);
                Items.Update(page);
            }
        }

        public async Task LoadMore()
        {
            var page = await _user.CaldeTor.GetNotifications(MinEventId, PageSize).ConfigureAwait(true);

            CanLoadMore = page.Count == PageSize;

            if (page.Any())
            {
                MinEventId = page.Last().Id;

                // Appends after the existing items instead of replacing them.
                Items.AddRange(page);
            }
        }

        public bool CanLoadMore { get; private set; }
    }
}
