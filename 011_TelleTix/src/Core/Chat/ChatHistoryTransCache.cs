/*
 * Keeps a per-wmid history of transactions in memory and mirrors it to an async cache, so stored
 * items can be shown without a server call. Every public method first lazily loads the stored
 * part, then reads or merges it under one lock. Transactions fetched through the user's chat API
 * are merged into the part, and a snapshot is saved back on a thread-pool work item. Save failures
 * are reported to the tracker, not thrown. Clear drops both the stored entry and the in-memory
 * part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using App.Utils;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Core.Caching;
using TelleTix.Core.Tracking;

namespace TelleTix.Core.Chat
{
    public class ChatHistoryTransCache : IChatHistoryCache<TalvoTorWebModelsTransactionsTransaction>
    {
        private readonly string _wmid;
        private readonly QuaritroUserModel _user;
        private readonly IAsyncCache _cache;

        /// <summary>
        /// Stays null until InitPartsIfNeeded runs, and Clear replaces it wholesale; every read or
        /// write of it happens under _partsLock.
        /// </summary>
        private TransHistoryPart _part;

        private readonly object _partsLock = new object();

        public ChatHistoryTransCache(string wmid, QuaritroUserModel user, IAsyncCache cache)
        {
            _wmid = wmid;
            _user = user;
            _cache = cache;
        }

        private async Task InitPartsIfNeeded()
        {
            // The null check is outside the lock, so two concurrent first calls can both load from
            // the cache; the last assignment below wins.
            if (_part == null)
            {
                var cached = await _cache.Get<TransHistoryPart>(GetKey(_wmid)).ConfigureAwait(false);
                if (cached != null)
                {
                    var remInfo = await _user.RemInfo.Get().ConfigureAwait(false);
                    // A stored part that has items dated earlier than the user's RemInfo.Trans is
                    // discarded, and history starts from an empty part.
                    if (cached.Item.Items.Count > 0 && cached.Item.MinDate < remInfo.Trans)
                        cached = null; // clear cache cause oldest part already loaded
                }

                lock (_partsLock)
                {
                    _part = cached == null ? new TransHistoryPart() : cached.Item;
                }
            }
        }
        /// <summary>
        /// Changing this prefix makes entries saved under the old key unreachable.
        /// </summary>
        static string GetKey(string wmid) => "ChatHistoryTransCache2_" + wmid;
        private async Task SaveToCache()
        {
            try
            {
                TransHistoryPart data;
                lock (_partsLock)
                {
                    // A clone is saved so the awaited Add works on a fixed snapshot while later
                    // merges keep changing _part.
                    data = _part.Clone();
                }
                await _cache.Add(GetKey(_wmid), new CachedItem<TransHistoryPart>(data)).ConfigureAwait(false);
            }
            catch (Exception exc)
            {
                // The exception is swallowed after reporting, so a failed save never surfaces to
                // any caller.
                Tracker.Report(exc);
            }
        }

        /// <summary>
        /// Get history messages which are newer the newest one
        /// </summary>
        /// <param name="newest">newest one in your possession</param>
        /// <returns>new history</returns>
        public async Task<List<TalvoTorWebModelsTransactionsTransaction>> GetNew(TalvoTorWebModelsTransactionsTransaction[] newest)
        {
            await InitPartsIfNeeded().ConfigureAwait(false);

            // Each transaction the caller holds becomes a state model of its UpdateDate and
            // SystemId; an empty array sends an empty list.
            var chatStateModels = newest
                .Select(x => new TalvoTorWebModelsChatChatStateModel(x.UpdateDate, x.SystemId))
                .ToList();

            var result = await _user.Chats.GetNewTrans(_wmid, chatStateModels).ConfigureAwait(false);
            if (result.Any())
                AddToPart(result);

            return result;
        }

        private void AddToPart(List<TalvoTorWebModelsTransactionsTransaction> result)
        {
            lock (_partsLock)
            {
                _part.Merge(result);
            }
            // The save is fire-and-forget, so callers return before it finishes, and overlapping
            // saves each store their own snapshot.
            ThreadPool.QueueUserWorkItem(async _ => await SaveToCache().ConfigureAwait(false));
        }

        /// <summary>
        /// Get locally stored most recent messages
        /// </summary>
        /// <param name="maxCount">max history size</param>
        /// <returns> most recent messages</returns>
        public async Task<List<TalvoTorWebModelsTransactionsTransaction>> GetLocalStoredRecent(int maxCount)
        {
            await InitPartsIfNeeded().ConfigureAwait(false);
            var res = new List<TalvoTorWebModelsTransactionsTransaction>();
            lock (_partsLock)
            {
                // Ordering is by the Items key, whereas GetHistory orders by UpdateDate.
                res.AddRange(_part.Items.OrderByDescending(x => x.Key).Take(maxCount).Select(x => x.Value));
            }
            return res;
        }

        /// <summary>
        /// Get history messages prior the oldest one
        /// </summary>
        /// <param name="oldest">oldest one in your posession</param>
        /// <param name="count">messages count in the list</param>
        /// <returns>old history</returns>
        public async Task<List<TalvoTorWebModelsTransactionsTransaction>> GetHistory(TalvoTorWebModelsTransactionsTransaction oldest, int count)
        {
            await InitPartsIfNeeded().ConfigureAwait(false);

            // With no oldest item the local part is skipped and the server is asked for the newest
            // count items before MaxValue.
            DateTime od = oldest?.UpdateDate ?? DateTime.MaxValue;

            var result = new List<TalvoTorWebModelsTransactionsTransaction>();

            if (oldest != null)
            {
                lock (_partsLock)
                {
                    // For example, with count 20 and 12 local items older than od, count drops to
                    // 8 and od moves to the earliest of those 12.
                    result.AddRange(
                        _part.Items
                            .Where(x => x.Value.UpdateDate < od)
                            .OrderByDescending(x => x.Value.UpdateDate)
                            .Take(Math.Min(_part.Items.Count, count))
                            .Select(x => x.Value));
                }

                if (result.Any())
                {
                    count -= result.Count;
                    od = result.Min(x => x.UpdateDate);
                }
            }

            if (count > 0)
            {
                // Only the shortfall is requested, older than od, and merged into the part so
                // later calls find it locally.
                var loaded = await _user.Chats.GetTransHistory(_wmid, od, count).ConfigureAwait(false);
                if (loaded.Any())
                {
                    AddToPart(loaded);
                    result.AddRange(loaded);
                }
            }

            return result;
        }

        public async Task Clear()
        {
            // The stored entry is removed before the in-memory part is reset to empty.
            await _cache.Remove(GetKey(_wmid)).ConfigureAwait(false);
            lock (_partsLock)
            {
                _part = new TransHistoryPart();
            }
        }
    }
}
