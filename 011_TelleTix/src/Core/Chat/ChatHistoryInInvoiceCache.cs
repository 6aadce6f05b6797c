/*
 * Keeps a local copy of one wallet id's invoice chat history. The copy is loaded lazily from an
 * async cache and topped up with items from the server. Each public reader first calls
 * InitPartsIfNeeded. New server items are merged into _part, and a cloned snapshot is written back
 * to the cache on a thread-pool work item. All reads and writes of _part's contents go through
 * _partsLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TelleTix.Core.Model;
using TelleTix.Core.Tracking;
using TelleTix.Extensions;

namespace TelleTix.Core.Chat
{
    public class ChatHistoryInInvoiceCache : IChatHistoryCache<TalvoTorWebModelsInvoice>
    {
        private readonly string _wmid;
        private readonly QuaritroUserModel _user;
        private readonly IAsyncCache _cache;
        /// <summary>
        /// Stays null until the first InitPartsIfNeeded call. From then on it is never null again,
        /// because Clear replaces it with an empty part.
        /// </summary>
        private InvoiceHistoryPart _part;
        private readonly object _partsLock = new object();

        public ChatHistoryInInvoiceCache(string wmid, QuaritroUserModel user, IAsyncCache cache)
        {
            _wmid = wmid;
            _user = user;
            _cache = cache;
        }

        /// <summary>
        /// The null check and the await both run outside the lock. Two early concurrent calls can
        /// each load from the cache, and the last assignment stands.
        /// </summary>
        private async Task InitPartsIfNeeded()
        {
            if (_part == null)
            {
                var part = await _cache.Get<InvoiceHistoryPart>(GetKey(_wmid)).ConfigureAwait(false);
                lock (_partsLock)
                {
                    // A cache miss yields an empty part, so later calls see a non-null _part and
                    // do not hit the cache again.
                    _part = part == null ? new InvoiceHistoryPart() : part.Item;
                }
            }
        }

        static string GetKey(string wmid)
        {
            return "ChatHistoryInInvoiceSource_" + wmid;
        }

        private async Task SaveToCache()
        {
            // Failures are reported to Tracker and swallowed, because this runs fire-and-forget
            // from AddToPart, where nobody awaits it.
            try
            {
                InvoiceHistoryPart item;
                lock (_partsLock)
                {
                    // The clone is taken under the lock, so the cache write serialises a stable
                    // snapshot while other threads keep merging into _part.
                    item = _part.Clone();
                }
                // TimeSpan.MaxValue gives the entry no expiry, so it stays until Clear removes it.
                await _cache.Add(GetKey(_wmid), new CachedItem<InvoiceHistoryPart>(item, TimeSpan.MaxValue)).ConfigureAwait(false);

            }
            catch (Exception e)
            {
                Tracker.Report(e);
            }
        }

        public async Task<List<TalvoTorWebModelsInvoice>> GetNew(TalvoTorWebModelsInvoice[] newest)
        {
            await InitPartsIfNeeded().ConfigureAwait(false);
            // Sends the server one state (update date, system id) per invoice the caller already
            // shows, and the server answers with what is newer.
            var states = newest.Select(x => new TalvoTorWebModelsChatChatStateModel(x.GetUpdateDate(), x.SystemId)).ToList();
            var result = await _user.Chats.GetNewInInvoices(_wmid, states).ConfigureAwait(false);
            if (result.Any())
            {
                AddToPart(_part, result);
            }
            return result;
        }

        private void AddToPart(InvoiceHistoryPart part, List<TalvoTorWebModelsInvoice> result)
        {
            if (part == null)
            {
                part = new InvoiceHistoryPart();
            }

            // Merge runs under the lock, but the save is queued after it and does not wait. GetNew
            // and GetHistory therefore return before the cache is written.
            lock (_partsLock)
            {
                part.Merge(result);
            }

            ThreadPool.QueueUserWorkItem(async s =>
            {
                await SaveToCache().ConfigureAwait(false);
            });
        }

        public async Task<List<TalvoTorWebModelsInvoice>> GetLocalStoredRecent(int maxCount)
        {
            await InitPartsIfNeeded().ConfigureAwait(false);
            var result = new List<TalvoTorWebModelsInvoice>();
            lock (_partsLock)
            {
                // Sorted by dictionary key, not by IssueDate, newest key first. A negative
                // maxCount gives an empty list.
                result.AddRange(
                    _part.Items.OrderByDescending(x => x.Key)
                        .Take(maxCount).Select(x => x.Value));
            }
            return result;
        }

        public async Task<List<TalvoTorWebModelsInvoice>> GetHistory(TalvoTorWebModelsInvoice oldest, int count)
        {
            await InitPartsIfNeeded().ConfigureAwait(false);
            // A null oldest skips the local lookup. DateTime.MaxValue then makes the server
            // request start from the newest history.
            var od = oldest?.IssueDate ?? DateTime.MaxValue;
            var result = new List<TalvoTorWebModelsInvoice>();
            if (oldest != null)
            {
                lock (_partsLock)
                {
                    result.AddRange(
                        _part.Items.Where(x => x.Value.IssueDate < od)
                            .OrderByDescending(x => x.Value.IssueDate).Take(Math.Min(_part.Items.Count, count)).Select(x => x.Value));
                }
                if (result.Any())
                {
                    // For example, count 20 with 15 local hits leaves 5 to fetch. The server is
                    // asked for invoices older than the earliest of those 15, so the two sources
                    // do not overlap.
                    count -= result.Count;
                    od = result.Min(x => x.IssueDate);
                }
            }
            if (count > 0)
            {
                var request = await _user.Chats.GetInInvoiceHistory(_wmid, od, count).ConfigureAwait(false);
                if (request.Any())
                {
                    AddToPart(_part, request);
                    // Server items are appended after the local ones. Because the local part is
                    // ordered newest first and the server starts below its minimum date, the
                    // combined list keeps descending by date.
                    result.AddRange(request);
                }
            }
            return result;
        }

        public async Task Clear()
        {
            // The cache entry is removed before the memory copy is reset. The fresh empty _part
            // stops InitPartsIfNeeded from reloading the removed entry.
            await _cache.Remove(GetKey(_wmid)).ConfigureAwait(false);
            lock (_partsLock)
            {
                _part = new InvoiceHistoryPart();
            }
        }
    }
}
