/*
 * Chat-history source for messages with one correspondent. On top of the base source it adds
 * pending sends and edits from the user's MessageSendingQueue, read-stamp tracking, and video-room
 * status. InitFromCache shows queued sends as SendingChatHistoryItems before the cached history
 * loads. AddImpl lays queued edit text over the matching messages before the base stores them.
 * After items are added, LastIncomeItemDate moves forward with incoming messages, and a
 * thread-pool task looks up rooms named in message subjects. LoadNewItems also refreshes rooms
 * that are not yet in a final status. Errors in either room lookup are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Exceptions;
using IO.Swagger.Model;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using TelleTix.Extensions;

namespace TelleTix.Core.Chat
{
    public class MessageSource : ChatHistorySource<TalvoTorWebModelsMessagesMessage>
    {
        /// <summary>
        /// Passed to each SendingChatHistoryItem so it can find this source again and replace or
        /// remove itself.
        /// </summary>
        private readonly ChatHistoryModel _history;
        private readonly QuaritroUserModel _user;

        protected override void OnItemsAdded(List<ChatHistoryItem> items)
        {
            base.OnItemsAdded(items);

            // Only incoming messages move LastIncomeItemDate. A batch of outgoing messages leaves
            // it as it was.
            var income = items.Where(x => x.Message.IsIncome).ToList();
            if (income.Count > 0)
            {
                var lastIncome = income.Select(x => x.CreateDate).Max();
                if (LastIncomeItemDate == null || lastIncome > LastIncomeItemDate.Value)
                {
                    LastIncomeItemDate = lastIncome;
                }
            }

            // Runs on the thread pool and is not awaited, so adding items never waits on the
            // room-state request.
            ThreadPool.QueueUserWorkItem(async s => await ApiExceptionIgnoreTaskHelper.Wrap(GetRoomStates(items)).ConfigureAwait(false));
        }

        public override Task LoadNewItems()
        {
            // The room refresh starts in the background; the returned task covers only the base
            // load.
            ThreadPool.QueueUserWorkItem(async s => await UpdateRoomStates().ConfigureAwait(false));
            return base.LoadNewItems();
        }

        protected override void AddImpl(List<ChatHistoryItem> items)
        {
            var sendingQueue = _user.MessageSendingQueue;
            // Only Edit entries apply here; pending new sends are added separately by
            // InitFromCache.
            var queueItems = sendingQueue.GetForWmid(Wmid, MessageItemType.Edit);
            if (queueItems.Count > 0)
            {
                foreach (var item in items)
                {
                    // A queue entry matches a message whose Id equals its EditId, and the first
                    // match wins. The message then shows the pending text, and its EditId becomes
                    // the queue entry's Id, which ItemEquals compares.
                    var sendingItem = queueItems.FirstOrDefault(x => item.Message != null && x.EditId == item.Message.Id);
                    if (sendingItem != null)
                    {
                        item.Message.HtmlUnsafeText = sendingItem.Text;
                        item.Message.EditId = sendingItem.Id;
                    }
                }
            }

            base.AddImpl(items);
        }

        public override Task InitFromCache()
        {
            var sendingQueue = _user.MessageSendingQueue;
            var queueItems = sendingQueue.GetForWmid(Wmid);
            if (queueItems.Count > 0)
            {
                // Queued sends are added and announced through OnItemsAdded before the cache
                // loads. This way pending messages show up and take part in the income-date and
                // room lookups.
                var items = queueItems.Select(x => new SendingChatHistoryItem(_user, _history, x)).ToList<ChatHistoryItem>();
                AddImpl(items);
                OnItemsAdded(items);
            }

            return base.InitFromCache();
        }

        private async Task UpdateRoomStates()
        {
            try
            {
                // Rooms already in a final status are skipped. VideoRoomData is replaced in place
                // on the listed items.
                var rooms = Items.Items.Where(x => x.VideoRoomData != null && !WmVideoRoomStatuses.IsFinal(x.VideoRoomData.Status)).ToList();
                if (rooms.Count > 0)
                {
                    var states = await _user.RecentMessages.GetWmVideoRoomStates(rooms.Select(x => x.VideoRoomData.Name).ToList());
                    if (states.Count > 0)
                    {
                        foreach (var rd in states)
                        {
                            // States are matched back to items by room Name, and the first item
                            // with that Name is updated.
                            var item = rooms.FirstOrDefault(x => x.VideoRoomData.Name == rd.Name);
                            if (item != null)
                            {
                                item.VideoRoomData = rd;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.Exception(this, ex);
            }
        }

        private async Task GetRoomStates(List<ChatHistoryItem> items)
        {
            try
            {
                var rooms = items.Select(x => new
                    {
                        Item = x,
                        RoomId = x.Message.Subject.GetWmVideoRoomId(),
                    })
                    .Where(x => x.RoomId != Guid.Empty)
                    .ToList();
                if (rooms.Count > 0)
                {
                    var states = await _user.RecentMessages.GetWmVideoRoomStates(rooms.Select(x => x.RoomId).ToList());
                    if (states.Count > 0)
                    {
                        foreach (var rd in states)
                        {
                            var item = rooms.FirstOrDefault(x => x.RoomId == rd.Name);
                            if (item != null)
                            {
                                item.Item.VideoRoomData = rd;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.Exception(this, ex);
            }
        }

        public MessageSource(ChatHistoryModel history, QuaritroUserModel user, string wmid, IChatHistoryCache<TalvoTorWebModelsMessagesMessage> cache)
            : base(user, wmid, cache, ChatHistoryTypes.Message)
        {
            _history = history;
            _user = user;
        }

        public override TalvoTorWebModelsRecentViewedItem[] MarkReadIfNeeded()
        {
            var messages = Items.Items.Where(x => x.Message != null)
                .Select(x => x.Message)
                .Where(x => x.IsIncome)
                .ToList();
            // The stamp is EditId when positive, otherwise Id. For example, incoming messages with
            // Id 10 (EditId 0) and Id 7 edited as 15 give lastId 15. If LastReadStamp is 12, new
            // messages are cleared and one viewed item with stamp 15 is returned.
            var stamps = messages.Select(x => x.EditId > 0 ? x.EditId : x.Id).ToList();
            var lastId = stamps.Count > 0 ? stamps.Max() : 0;
            if (lastId > LastReadStamp)
            {
                foreach (var message in messages.Where(x => x.IsNew))
                {
                    message.IsNew = false;
                }

                LastReadStamp = lastId;
                return new[] { new TalvoTorWebModelsRecentViewedItem(LastReadStamp, 0, ChatHistoryTypes.Message) };
            }

            // Empty when there is no incoming message newer than the last read stamp.
            return Array.Empty<TalvoTorWebModelsRecentViewedItem>();
        }

        protected override TalvoTorWebModelsMessagesMessage GetItem(ChatHistoryItem item)
        {
            return item?.Message;
        }

        protected override long GetKey(TalvoTorWebModelsMessagesMessage item)
        {
            return item.Id;
        }

        protected override bool ItemEquals(ChatHistoryItem a, ChatHistoryItem b)
        {
            // A new EditId on the same Id, or a listed request answered since (active, now not),
            // counts as a changed message; a message sent here is listed inactive, as the app
            // builds it, and stays listed when the server lists it active.
            return a.Message.Id == b.Message.Id && a.Message.EditId == b.Message.EditId && !(a.Message.IsActive && !b.Message.IsActive);
        }

        protected override ChatHistoryItem Convert(TalvoTorWebModelsMessagesMessage item)
        {
            return new ChatHistoryItem(item);
        }
    }
}
