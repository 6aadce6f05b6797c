/*
 * Keeps a per-user queue of outgoing text messages, edits and file uploads, mirrored in a SQLite
 * cache so unsent items survive restarts. InitIfNeeded loads the stored rows once, deletes
 * finished ones and puts interrupted ones back to Waiting. The Add, Forward and Edit methods
 * create rows with fresh negative ids, store them and call Start. Start runs two background loops,
 * one for text and edits and one for files, each guarded by an interlocked flag so a second loop
 * of the same kind does not start. Each loop sends waiting items whose retry time has come,
 * removes finished ones and sets a timer for the earliest pending retry.
 */
using Xamarin.Forms;

namespace TelleTix.Core.Messages
{
    using Chat;
    using Logging;
    using Caching;
    using IO.Swagger.Model;
    using System;
    using System.Collections.Generic;
    using global::App.Core.FilePicker;
    using Xamarin.Essentials;
    using Model;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Threading;

    public class MessageSendingQueue
    {
        /// <summary>
        /// Types used by GetForWmid and GetTopByWmid when no types are passed; Edit is not among
        /// them, so those queries skip edit items unless asked for explicitly.
        /// </summary>
        private static readonly MessageItemType[] UserVisibleTypes = new MessageItemType[] { MessageItemType.File, MessageItemType.Text };
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// Set once in InitIfNeeded; the public adding and query methods call InitIfNeeded before
        /// they reach it.
        /// </summary>
        private ISqliteObjectCache<MessageSendingQueueDbItem> _db;
        private bool _init;
        /// <summary>
        /// Set to 1 while the message loop runs and back to 0 when it ends; used with
        /// Interlocked.CompareExchange so a second Start returns instead of running a parallel
        /// loop.
        /// </summary>
        private int _sendingMessage;
        private int _sendingFile;
        /// <summary>
        /// Next queue id to hand out; it only moves downward, so ids grow more negative over time.
        /// </summary>
        private int _id;
        /// <summary>
        /// Live queue items keyed by Id, the same value that is the primary key of the stored row.
        /// </summary>
        private readonly Dictionary<int, MessageSendingQueueItem> _items = new Dictionary<int, MessageSendingQueueItem>();
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Raised after a cancelled item is removed, with the item's correspondent id in Wmids.
        /// </summary>
        public event EventHandler<HistoryClearedEA> OnCleared;
        /// <summary>
        /// Raised with null event args after a new item is stored, just before sending is started.
        /// </summary>
        public event EventHandler<EventArgs> OnAdded;

        public MessageSendingQueue(QuaritroUserModel user)
        {
            _user = user;
        }

        /// <summary>
        /// Loads persisted rows into memory once per instance, using double-checked locking on
        /// _init.
        /// </summary>
        public void InitIfNeeded()
        {
            if (_init)
                return;
            lock (_syncRoot)
            {
                // Checked again inside the lock so two callers that both passed the first check
                // load the rows only once.
                if (_init)
                    return;
                // Queue ids are negative and counted down from minus the current Unix time in
                // seconds, e.g. 1700000000 gives -1700000000, -1700000001 and so on. A launch soon
                // after one that queued many items can reach their ids, so the start is lowered
                // below the stored rows once they are read.
                _id = -Math.Abs((int)DateTimeOffset.Now.ToUnixTimeSeconds());
                _db = _user.GetCache<MessageSendingQueueDbItem>();
                foreach (var dbItem in _db.List())
                {
                    var item = new MessageSendingQueueItem(dbItem);
                    // Rows that already finished are deleted from the cache and their delivery
                    // state refreshed, instead of being queued again.
                    if (item.IsFinished())
                    {
                        RemoveFromQueue(item);
                    }
                    else
                    {
                        _items.Add(dbItem.Id, item);
                        // An item caught mid-send when the app stopped is put back to Waiting and
                        // stored again; text and edit items also get CanRetry set, file uploads do
                        // not.
                        if (item.IsInProcess())
                        {
                            if (item.IsFileUploadInProcess())
                            {
                                item.SendingState = SendingStates.Waiting;
                            }
                            else
                            {
                                item.SendingState = SendingStates.Waiting;
                                item.CanRetry = true;
                            }
                            SaveItem(item);
                        }
                    }
                }
                // Keep new ids below every id still stored from earlier sessions.
                if (_items.Count > 0)
                    _id = Math.Min(_id, _items.Keys.Min() - 1);
                _init = true;
            }
        }

        /// <summary>
        /// Drops the item from memory and from the cache, refreshes the delivery state of its
        /// message in the chat history, then calls Cleanup on the item; only the dictionary removal
        /// is locked.
        /// </summary>
        private void RemoveFromQueue(MessageSendingQueueItem item)
        {
            lock (_syncRoot)
                _items.Remove(item.Id);
            _db.Remove<int>(item.Id);
            UpdateItemDeliveryState(item);
            item.Cleanup();
        }

        /// <summary>
        /// Returns the current counter and then lowers it by one, e.g. -1700000000 first and
        /// -1700000001 next.
        /// </summary>
        private int GetNextId()
        {
            var id = _id;
            _id--;
            return id;
        }

        /// <summary>
        /// Returns true when the id is not queued or when the item agreed to cancel and was
        /// removed; returns false when item.Cancel() refuses, which leaves the item queued.
        /// </summary>
        public bool Cancel(int id)
        {
            MessageSendingQueueItem item;
            bool found;
            lock (_syncRoot)
                found = _items.TryGetValue(id, out item);
            if (found)
            {
                if (item.Cancel())
                {
                    RemoveFromQueue(item);
                    OnCleared?.Invoke(this, new HistoryClearedEA { Wmids = new string[] { item.CorrWmid } });
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets a queued item for another attempt, stores it and starts the send loops without
        /// awaiting them; returns null when the id is not queued.
        /// </summary>
        public MessageSendingQueueItem Retry(int id)
        {
            MessageSendingQueueItem item;
            bool found;
            lock (_syncRoot)
                found = _items.TryGetValue(id, out item);
            if (found)
            {
                item.PrepareForRetry();
                SaveItem(item);
                Start();
                return item;
            }
            return null;
        }

        /// <summary>
        /// Wraps the row in a live item, adds it to the dictionary, persists it, raises OnAdded and
        /// starts sending; Dictionary.Add throws if the id is already present.
        /// </summary>
        private MessageSendingQueueItem AddNewItem(MessageSendingQueueDbItem dbitem)
        {
            var item = new MessageSendingQueueItem(dbitem);
            lock (_syncRoot)
                _items.Add(dbitem.Id, item);
            SaveItem(dbitem);
            OnAdded?.Invoke(this, null);
            Start();
            return item;
        }

        /// <summary>
        /// Every store is followed by a refresh of the message's delivery state, so the chat
        /// history follows each state change.
        /// </summary>
        private void SaveItem(MessageSendingQueueDbItem item)
        {
            _db.Store(item);
            UpdateItemDeliveryState(item);
        }

        /// <summary>
        /// Edits are tracked under the id of the message being edited, other items under their own
        /// queue id. E.g. EditId 42 with ResultId 57 calls SetEditId(57) on the state of message
        /// 42; without a ResultId, UpdateState(0) is called instead.
        /// </summary>
        private void UpdateItemDeliveryState(MessageSendingQueueDbItem item)
        {
            long msgId = item.EditId > 0 ? item.EditId : item.Id;
            MessageDeliveryState state = _user.Chats.GetHistoryModel(item.CorrWmid).GetDeliveryState(msgId);
            if (item.EditId > 0 && item.ResultId > 0)
            {
                state.SetEditId(item.ResultId);
                return;
            }
            state.UpdateState(0);
        }

        /// <summary>
        /// Queues a file upload; the preview flag comes from the picked file, while size and stored
        /// file name are passed in separately.
        /// </summary>
        public MessageSendingQueueItem Add(string wmid, string nick, FileData f, string desc, long size, string newfn)
        {
            InitIfNeeded();
            var dbItem = new MessageSendingQueueDbItem
            {
                ItemType = MessageItemType.File,
                Id = GetNextId(),
                CorrWmid = wmid,
                CorrNick = nick,
                StoredFileName = newfn,
                FileName = f.FileName,
                FileSize = size,
                FileIsImage = f.CanPreview(),
                FileDescription = desc
            };
            return AddNewItem(dbItem);
        }

        /// <summary>
        /// Queues a text message; the defaults of 0 and null leave the quote fields empty.
        /// </summary>
        public MessageSendingQueueItem Add(string wmid, string nick, string text, long quoteId = 0, string quoteText = null)
        {
            InitIfNeeded();
            var dbItem = new MessageSendingQueueDbItem
            {
                ItemType = MessageItemType.Text,
                Id = GetNextId(),
                CorrWmid = wmid,
                CorrNick = nick,
                Text = text,
                QuoteId = quoteId,
                QuoteText = quoteText
            };
            return AddNewItem(dbItem);
        }

        /// <summary>
        /// Queues a text item that carries forwardId and forwardIdWmid as given, with no quote
        /// fields.
        /// </summary>
        public MessageSendingQueueItem Forward(string wmid, string nick, string text, long forwardId, string forwardIdWmid)
        {
            InitIfNeeded();
            var dbItem = new MessageSendingQueueDbItem
            {
                ItemType = MessageItemType.Text,
                Id = GetNextId(),
                CorrWmid = wmid,
                CorrNick = nick,
                Text = text,
                ForwardId = forwardId,
                ForwardIdWmid = forwardIdWmid
            };
            return AddNewItem(dbItem);
        }

        /// <summary>
        /// Queued items with the same EditId are dropped unless one is being sent right now, so
        /// only the newest text waits; the new edit item gets no CorrNick.
        /// </summary>
        public MessageSendingQueueItem Edit(string wmid, long msgId, string text)
        {
            InitIfNeeded();
            List<KeyValuePair<int, MessageSendingQueueItem>> pending;
            lock (_syncRoot)
                pending = _items.Where(x => x.Value.EditId == msgId && x.Value.SendingState != SendingStates.Sending).ToList();
            if (pending.Count > 0)
            {
                foreach (var e in pending)
                    RemoveFromQueue(e.Value);
            }
            var dbItem = new MessageSendingQueueDbItem
            {
                ItemType = MessageItemType.Edit,
                Id = GetNextId(),
                EditId = msgId,
                CorrWmid = wmid,
                Text = text
            };
            return AddNewItem(dbItem);
        }

        /// <summary>
        /// Passing no types or null falls back to UserVisibleTypes, so file and text items are
        /// returned and edits are not.
        /// </summary>
        public List<MessageSendingQueueItem> GetForWmid(string wmid, params MessageItemType[] types)
        {
            InitIfNeeded();
            var selectedTypes = types == null || types.Length == 0 ? UserVisibleTypes : types;
            lock (_syncRoot)
            return _items
                .Where(x => x.Value.CorrWmid == wmid && selectedTypes.Contains(x.Value.ItemType))
                .Select(x => x.Value)
                .ToList();
        }

        /// <summary>
        /// Returns one item per correspondent: the one with the latest SentDate among the selected
        /// types.
        /// </summary>
        public List<MessageSendingQueueItem> GetTopByWmid(params MessageItemType[] types)
        {
            InitIfNeeded();
            var selectedTypes = types == null || types.Length == 0 ? UserVisibleTypes : types;
            lock (_syncRoot)
            return _items.Values
                .Where(x => selectedTypes.Contains(x.ItemType))
                .GroupBy(x => x.CorrWmid)
                .Select(x => x.OrderByDescending(d => d.SentDate).First())
                .ToList();
        }

        /// <summary>
        /// Changes the messages in place and returns the same list.
        /// </summary>
        public List<TalvoTorWebModelsMessagesMessage> ApplyPendingEdits(List<TalvoTorWebModelsMessagesMessage> msgs)
        {
            foreach (var m in msgs)
                ApplyPendingEdit(m);
            return msgs;
        }

        /// <summary>
        /// When several edits of a message are queued, the one with the latest SentDate wins.
        /// </summary>
        public MessageSendingQueueItem GetPendingEditFor(long id)
        {
            lock (_syncRoot)
            return _items.Values
                .Where(x => x.EditId == id && x.ItemType == MessageItemType.Edit)
                .OrderByDescending(d => d.SentDate)
                .FirstOrDefault();
        }

        /// <summary>
        /// Looks up a queued item by its queue id; returns null when none is queued.
        /// </summary>
        public MessageSendingQueueItem GetSendingFor(long id)
        {
            lock (_syncRoot)
            return _items.Values
                .Where(x => x.Id == id)
                .OrderByDescending(d => d.SentDate)
                .FirstOrDefault();
        }

        /// <summary>
        /// Shows the queued edit text on the message and sets its EditId to the queue item's
        /// negative id; messages with no pending edit are returned unchanged.
        /// </summary>
        public TalvoTorWebModelsMessagesMessage ApplyPendingEdit(TalvoTorWebModelsMessagesMessage m)
        {
            var edit = GetPendingEditFor(m.Id);
            if (edit != null)
            {
                m.HtmlUnsafeText = edit.Text;
                m.EditId = edit.Id;
            }
            return m;
        }

        /// <summary>
        /// Both loops run on thread-pool threads; the returned task completes when both return,
        /// including when a loop exits at once because another of its kind is already running.
        /// </summary>
        public Task Start()
        {
            Logger.Info(this, string.Format("Start sm={0} sf={1}", _sendingMessage, _sendingFile));
            InitIfNeeded();
            var messagesTask = Task.Run(async () => await StartSendingMessages().ConfigureAwait(false));
            var filesTask = Task.Run(async () => await StartSendingFiles().ConfigureAwait(false));
            return Task.WhenAll(messagesTask, filesTask);
        }

        /// <summary>
        /// Among waiting items of the given types whose retry time has passed, picks the highest
        /// id; since ids count down, that is the oldest queued item, e.g. -1700000000 goes before
        /// -1700000001.
        /// </summary>
        private MessageSendingQueueItem GetNext(params MessageItemType[] t)
        {
            lock (_syncRoot)
            return _items
                .Select(x => x.Value)
                .Where(x => x.SendingState == SendingStates.Waiting && t.Contains(x.ItemType) && x.RetryAfter <= DateTime.UtcNow)
                .OrderByDescending(x => x.Id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Ignores whether RetryAfter has passed and returns the waiting item with the earliest
        /// retry time, which decides when the next pass runs.
        /// </summary>
        private MessageSendingQueueItem GetNextRetry(params MessageItemType[] t)
        {
            lock (_syncRoot)
            return _items
                .Select(x => x.Value)
                .Where(x => x.SendingState == SendingStates.Waiting && t.Contains(x.ItemType))
                .OrderBy(x => x.RetryAfter)
                .FirstOrDefault();
        }

        private async Task StartSendingMessages()
        {
            // Only the caller that flips the flag from 0 to 1 goes on; the finally resets it even
            // when sending throws.
            if (Interlocked.CompareExchange(ref _sendingMessage, 1, 0) != 0)
                return;
            try
            {
                await DoSendItems(MessageItemType.Text, MessageItemType.Edit).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
            finally
            {
                _sendingMessage = 0;
            }
        }

        private async Task StartSendingFiles()
        {
            // Same guard as the message loop but on its own flag, so file uploads and text sending
            // can run side by side.
            if (Interlocked.CompareExchange(ref _sendingFile, 1, 0) != 0)
                return;
            try
            {
                await DoSendItems(MessageItemType.File).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
            finally
            {
                _sendingFile = 0;
            }
        }

        private async Task DoSendItems(params MessageItemType[] t)
        {
            Logger.Info(this, string.Format("DoSendItems queue length={0}", _items.Count));
            if (_items.Count == 0)
                return;
            // Without internet access nothing is sent and no retry timer is set, so sending
            // resumes only on a later Start call.
            if (!Connectivity.NetworkAccess.HasFlag(NetworkAccess.Internet))
            {
                Logger.Info(this, "StartSending InternetAvailable==false, returning");
                return;
            }
            // The pass is capped at the queue length taken at its start, so an item that goes back
            // to Waiting with a past retry time cannot keep the loop spinning; with 3 items, at
            // most 3 sends happen.
            for (int maxCount = _items.Count, cycles = 0; cycles < maxCount; cycles++)
            {
                var next = GetNext(t);
                if (next == null)
                    break;
                await DoSend(next).ConfigureAwait(false);
            }
            // A retry time already in the past gives a negative delay here, which Schedule raises
            // to one second.
            var retry = GetNextRetry(t);
            if (retry != null)
                Schedule(retry.RetryAfter.Subtract(DateTime.UtcNow).TotalMilliseconds);
            Logger.Info(this, "DoSendItems finish");
        }

        /// <summary>
        /// Delays below one second become one second. On UWP the timer is created on the main
        /// thread; the callback calls Start once and returns false, so the timer fires only once.
        /// </summary>
        private void Schedule(double ts)
        {
            if (ts < 1000)
                ts = 1000;
            if (Device.RuntimePlatform == "UWP")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Device.StartTimer(TimeSpan.FromMilliseconds(ts), () =>
                    {
                        Start();
                        return false;
                    });
                });
                return;
            }
            Device.StartTimer(TimeSpan.FromMilliseconds(ts), () =>
            {
                Start();
                return false;
            });
        }

        /// <summary>
        /// Marks the item as sending and stores that before the network call, so the state is on
        /// disk during the send. Afterwards finished items leave the queue, and the rest are stored
        /// with their new state.
        /// </summary>
        private async Task DoSend(MessageSendingQueueItem item)
        {
            Logger.Info(this, string.Format("DoSend {0} corr={1}", item.Id, item.CorrWmid));
            item.PrepareForSending();
            SaveItem(item);
            await item.Send(_user).ConfigureAwait(false);
            if (item.IsFinished())
            {
                Logger.Info(this, string.Format("DoSend Finished {0} corr={1}", item.Id, item.CorrWmid));
                RemoveFromQueue(item);
            }
            else
            {
                Logger.Info(this, string.Format("DoSend SaveItem {0} corr={1}", item.Id, item.CorrWmid));
                SaveItem(item);
            }
        }
    }
}
