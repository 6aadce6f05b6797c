/*
 * Wraps the recent-items feed in a cached data source and exposes the actions a user can take on
 * messages, chat links, location requests and video rooms. Each action sends a request through
 * User.Execute, and most then call InvalidateCache so the next load fetches the feed again. The
 * Messages list has no request of its own: it loads the base feed and returns that feed's Messages
 * collection. CreateMessage and EditMessage also patch the already loaded Data in place. Video
 * room states are kept in their own per-room cache entries with a lifetime that depends on the
 * room's status.
 */
using App.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using TelleTix.Core.Caching;
using IO.Swagger.Model;
using Api.Core.Requests;
using Newtonsoft.Json;
using TalvoTor.Api.Requests.Message;
using TalvoTor.Api.Requests.Recent;
using TalvoTor.Api.Requests.ChatLinks;
using TelleTix.Core.Chat;
using Api.Core.Requests.WmVideo;
using Api.Portable.Core;
using TalvoTor.Api.Requests.WmCheckIn;

namespace TelleTix.Core.Model
{
    public class MessagesDataSource : CacheableItemDataSource<TalvoTorWebModelsRecentRecentItemsModel>
    {
        /// <summary>
        /// Gives out keyed item data sources over the same cache and user; used by MessageLinkData
        /// and CorrTopLinks.
        /// </summary>
        private readonly DataSourceBag _dsBag;
        /// <summary>
        /// Used directly for the per-room video state entries, which bypass the base data source.
        /// </summary>
        private readonly IAsyncCache _cache;
        private readonly QuaritroUserModel _user;

        /// <summary>
        /// The base loader fetches recent items and treats them as valid only for the current
        /// request.
        /// </summary>
        public MessagesDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(
            cache,
            user,
            (u, m) =>
            u.Execute(new GetRecentItemsRequest(), false),
            LoadableData.PerRequestValidity)
        {
            _dsBag = new DataSourceBag(cache, user);
            _cache = cache;
            _user = user;

            Messages = new ListDataSource<TalvoTorWebModelsMessagesMessage>(
                user,
                async (u, m) =>
                {
                    // Loading Messages loads the base feed, so Data is refreshed as a side effect.
                    await base.Load(m).ConfigureAwait(false);
                    return base.Data.Messages;
                });

        }

        public CacheableItemDataSource<TalvoTorWebModelsMessagesChatLinkModel> MessageLinkData(
            long id)
        {
            // The id is part of the key, so each link has its own cached source, and
            // ForeverValidity keeps a loaded link from being treated as stale.
            return _dsBag.GetItemDs<TalvoTorWebModelsMessagesChatLinkModel>(
                String.Format("MessageLinkData_{0}", id),
            (u, m) => u.Execute(new GetMessageLinkRequest(id), false),
            LoadableData.ForeverValidity);
        }

        public CacheableItemDataSource<TalvoTorWebModelsMessagesChatLinksModel> CorrTopLinks(string wmid)
        {
            // Keyed per wmid, so each correspondent's links are cached separately; the date
            // argument is DateTime.MaxValue.
            return _dsBag.GetItemDs<TalvoTorWebModelsMessagesChatLinksModel>(
            "CorrTopLinks_" + wmid,
            async (u, m) => await u.Execute(new GetCorrLinksRequest(wmid, DateTime.MaxValue), false).ConfigureAwait(false),
            LoadableData.PerRequestValidity);
        }

        public ListDataSource<TalvoTorWebModelsMessagesMessage> Messages { get; }

        /// <summary>
        /// Stamps the Recent update time before the base cache is cleared; the mutating methods
        /// below all finish through this.
        /// </summary>
        public override void InvalidateCache()
        {
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Recent);
            base.InvalidateCache();
        }

        public async Task DeleteMessageHistory(string corrWmid, bool all)
        {
            await User.Execute(new DeleteMessagesRequest(corrWmid, all), false).ConfigureAwait(false);
            // This runs only after the server call returns; if Execute throws, local data is not
            // touched. The single-element array always passes the empty check.
            OnHistoryDeleted(new[] { corrWmid });
        }

        public async Task DeleteHistory(DateTime date)
        {
            await User.Execute(
                new DeleteHistoryRequest(date),
                false).ConfigureAwait(false);
            // Besides this feed, the user's Transactions source is also invalidated after a
            // history delete.
            InvalidateCache();
            _user.Transactions.InvalidateCache();
        }

        /// <summary>
        /// Raised by OnHistoryDeleted with the wmids whose messages were removed.
        /// </summary>
        public event EventHandler<HistoryClearedEA> OnCleared;

        public void OnHistoryDeleted(string[] wmids)
        {
            // An empty array does nothing: no filtering, no invalidation and no event.
            if (wmids.Length == 0)
                return;
            // Filters the user's RecentMessages data, not this instance's Data. For example,
            // entries for A, B and C with wmids {B} leave A and C.
            _user.RecentMessages.Data.Messages =
                _user.RecentMessages.Data.Messages.Where(
                    x =>
                    !wmids.Contains(x.CorrWmid)).ToList();
            InvalidateCache();
            OnCleared?.Invoke(this, new HistoryClearedEA { Wmids = wmids });
        }

        public async Task<TalvoTorWebModelsMessageCreateResult> CreateMessage(
            TalvoTorWebModelsMessagesCreateModel m)
        {
            var result = await User.Execute(
                new CreateMessageRequest(m),
                false).ConfigureAwait(false);

            // Only an entry that already exists for the correspondent is replaced. With no such
            // entry, Data is left as is and only the invalidation applies.
            if (Data?.Messages != null)
            {
                var existingMessage = Data.Messages.FirstOrDefault(x => x.CorrWmid == m.Wmid);
                if (existingMessage != null)
                {
                    var messages = Data.Messages.ToList();
                    // The nick comes from the old entry, because the create result supplies no
                    // nick.
                    var nick = existingMessage.CorrNick;
                    var newMessage =
                        new TalvoTorWebModelsMessagesMessage(
                            result.Id,
                            m.Wmid,
                            nick,
                            result.SentDate,
                            result.Text,
                            result.Text,
                            result.Subject);
                    // Removing the old entry and appending the new one moves this correspondent's
                    // entry to the end of the list.
                    messages.Remove(existingMessage);
                    messages.Add(newMessage);
                    Data.Messages = messages;
                }
            }

            InvalidateCache();

            return result;
        }

        public async Task<TalvoTorWebModelsMessageCreateResult> EditMessage(long id, string text)
        {
            var result = await User.Execute(
                new EditMessageRequest(id, new TalvoTorWebModelsMessagesEditMessageModel(text)),
                false).ConfigureAwait(false);


            // Each Apply runs only if Data, Messages and an entry with this id all exist. EditId
            // takes the id returned by the server, and both text fields take the submitted text.
            Data?.Messages?.FirstOrDefault(
                x => x.Id == id)
                ?.Apply(x =>
                    x.EditId = result.Id)
                ?.Apply(x =>
                    x.HtmlUnsafeText = text)
                ?.Apply(x =>
                    x.Text = text);

            InvalidateCache();

            return result;
        }

        /// <summary>
        /// Read-only: the cache is not invalidated.
        /// </summary>
        public async Task<TalvoTorWebModelsMessagesChatStateModel> GetChatState(string wmid)
        {
            return await User.Execute(
                new GetChatStateRequestRequest(wmid),
                false).ConfigureAwait(false);
        }

        public async Task<long> SendAuthRequest(string wmid, AuthorizationRequestIncludeData incData)
        {
            var result = await User.Execute(
                new SendAuthRequestRequest(wmid, incData),
                false).ConfigureAwait(false);

            InvalidateCache();

            return result;
        }

        public async Task MarkRead(long[] ids)
        {
            await User.Execute(
                new MarkAsReadRequest(ids),
                false).ConfigureAwait(false);

            InvalidateCache();
        }

        /// <summary>
        /// Maps the item's type code to its counter and reports read when that counter is zero. For
        /// example, type 8 with counter.Messages 0 gives true. Unlisted types return false.
        /// </summary>
        private static bool IsAlreadyRead(
            TalvoTorWebModelsRecentViewedItem item,
            TalvoTorWebModelsRecentCounter counter)
        {
            switch (item.Type)
            {
                case 4:
                    return counter.IncomingInvoices == 0;
                case 8:
                    return counter.Messages == 0;
                case 2:
                    return counter.RejectedInvoices == 0;
                case 1:
                    return counter.Transactions == 0;
                default:
                    return false;
            }
        }

        public async Task MarkCorrItemsRead(string wmid, List<TalvoTorWebModelsRecentViewedItem> items)
        {
            // An empty list sends no request and keeps the cache.
            if (items.Count > 0)
            {
                await User.Execute(new MarkReadRequest(wmid, items), false).ConfigureAwait(false);
                InvalidateCache();
            }
        }

        public async Task MarkItemsRead(List<TalvoTorWebModelsRecentViewedItem> items, List<long> msgs)
        {
            await User.Execute(new MarkReadRequest(items, msgs), false).ConfigureAwait(false);
            InvalidateCache();
        }

        public async Task<TalvoTorWebModelsCreateResult> RejectLocationRequest(long id)
        {
            var result = await User.Execute(
                new RejectLocationRequestRequest(id),
                false).ConfigureAwait(false);
            InvalidateCache();
            return result;
        }

        public async Task<string> CreateWmVideoRoom(string wmid, bool audioonly = false)
        {
            var result = await User.Execute(
                new CreateRoomRequest(wmid, audioonly),
                false).ConfigureAwait(false);
            InvalidateCache();
            return result;
        }

        /// <summary>
        /// The N format writes the Guid as 32 hex digits without hyphens, so each room gets one
        /// fixed key.
        /// </summary>
        private static string GetKey(Guid roomid)
        {
            return String.Format("MessagesDataSource_GetWmVideoRoomStates_{0:N}", roomid);
        }

        public async Task<List<TalvoTorWebModelsWmVideoRoomDetailsModel>> GetWmVideoRoomStates(
            List<Guid> ids)
        {
            // Cache hits are added first and fetched rooms after them, so the result order can
            // differ from ids.
            var result = new List<TalvoTorWebModelsWmVideoRoomDetailsModel>(ids.Count);
            var toRequest = new List<Guid>();
            foreach (var id in ids)
            {
                var cached = await _cache.Get<TalvoTorWebModelsWmVideoRoomDetailsModel>(
                        GetKey(id))
                        .ConfigureAwait(false);
                // A missing entry or an expired one sends the id to the server.
                if (cached != null && cached.IsActual())
                {
                    result.Add(cached.Item);
                }
                else
                {
                    toRequest.Add(id);
                }
            }
            // All misses go in one batch request; if every id hit the cache, no request is made.
            if (toRequest.Count > 0)
            {
                var res =
                    await User.Execute(
                        new GetRoomStatesRequest(toRequest),
                        false)
                        .ConfigureAwait(false);
                foreach (var r in res)
                {
                    // A final status is cached with TimeSpan.MaxValue. Any other status lives 5
                    // seconds, so an active room is fetched again on a later call.
                    var ts = WmVideoRoomStatuses.IsFinal(r.Status)
                                 ? TimeSpan.MaxValue
                                 : TimeSpan.FromSeconds(5);
                    // Stored under r.Name, so a later lookup hits only if Name equals the id that
                    // was asked for.
                    await _cache.Add(GetKey(r.Name), new CachedItem<TalvoTorWebModelsWmVideoRoomDetailsModel>(r, ts))
                        .ConfigureAwait(false);
                }
                result.AddRange(res);
            }
            return result;
        }

        public async Task<TalvoTorWebModelsCreateResult> AcceptLocationRequest(long id, TalvoTorWebModelsWmCheckInAcceptRequestModel model)
        {
            var result = await User.Execute(
                new AcceptLocationRequestRequest(id, model),
                false).ConfigureAwait(false);
            InvalidateCache();
            return result;
        }

        public async Task<long> SendLocationRequest(string wmid, TalvoTor.Api.Core.Checkin.LocationRequestType type)
        {
            var result = await User.Execute(
                    new SendLocationRequestRequest(wmid, type),
                    false)
                .ConfigureAwait(false);
            InvalidateCache();
            return result;
        }

        public async Task<TalvoTorWebModelsCreateResult> SendLocation(TalvoTorWebModelsWmCheckInSendLocationModel model)
        {
            var result = await User.Execute(
                new SendLocationRequest(model),
                false).ConfigureAwait(false);
            InvalidateCache();
            return result;
        }
    }
}
