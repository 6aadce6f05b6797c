/*
 * Keeps the outgoing invoices for one wmid in a single InvoiceHistoryPart, loaded lazily from an
 * async cache under a per-wmid key and saved back in the background after each merge. Public reads
 * call InitPartsIfNeeded first, serve what they can from the stored part, and fetch the rest from
 * the user's chat service. Server results are merged under _partsLock before being returned.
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
    public class ChatHistoryOutInvoiceCache : IChatHistoryCache<TalvoTorWebModelsInvoice>
    {
        public ChatHistoryOutInvoiceCache( string wmid, QuaritroUserModel user, IAsyncCache cache)
        {
            _wmid = wmid;
            _user = user;
            _cache = cache;
        }

        /// <summary>
        /// The cached part is used exactly as loaded, with no read-marker check. An empty part is
        /// created when nothing was cached.
        /// </summary>
        private async Task InitPartsIfNeeded()
        {
            if ( _part == null)
            {
                var cached = await _cache.Get<InvoiceHistoryPart>( GetKey( _wmid)).ConfigureAwait( false);
                lock ( _partsLock)
                {
                    _part = cached == null ? new InvoiceHistoryPart() : cached.Item;
                }
            }
        }

        private static string GetKey( string wmid)
        {
            return $"ChatHistoryOutInvoiceCache_{wmid}";
        }

        /// <summary>
        /// Stores a clone taken under the lock with no expiry. Errors are reported rather than
        /// thrown, since this runs from the thread pool.
        /// </summary>
        private async Task SaveToCache()
        {
            try
            {
                InvoiceHistoryPart clone;
                lock ( _partsLock)
                {
                    clone = _part.Clone();
                }

                await _cache.Add( GetKey( _wmid), new CachedItem<InvoiceHistoryPart>( clone, TimeSpan.MaxValue)).ConfigureAwait( false);
            }
            catch ( Exception e)
            {
                Tracker.Report( e);
            }
        }
        
        public async Task<List<TalvoTorWebModelsInvoice>> GetNew( TalvoTorWebModelsInvoice[] newest)
        {
            await InitPartsIfNeeded().ConfigureAwait( false);
            // The server receives the update date and SystemId of each invoice in newest. Whatever
            // it returns is merged and also handed back to the caller.
            var stateMsgs = newest.Select( x => new TalvoTorWebModelsChatChatStateModel( x.GetUpdateDate(), x.SystemId)).ToList();
            var response = await _user.Chats.GetNewOutInvoices( _wmid, stateMsgs).ConfigureAwait( false);
            if ( response.Any())
            {
                AddToPart( _part, response);
            }

            return response;
        }

        /// <summary>
        /// Merges under the lock and queues the save only after releasing it, because SaveToCache
        /// takes the same lock to clone.
        /// </summary>
        private void AddToPart( InvoiceHistoryPart part, List<TalvoTorWebModelsInvoice> result)
        {
            if ( part == null)
            {
                part = new InvoiceHistoryPart();
            }

            lock ( _partsLock)
            {
                part.Merge( result);
            }
            
            ThreadPool.QueueUserWorkItem( async s => { await SaveToCache().ConfigureAwait( false); });
        }

        /// <summary>
        /// Orders by dictionary key, highest first, and takes at most maxCount. Unlike GetHistory,
        /// this ordering does not use IssueDate.
        /// </summary>
        public async Task<List<TalvoTorWebModelsInvoice>> GetLocalStoredRecent(int maxCount)
        {
            await InitPartsIfNeeded().ConfigureAwait( false);
            var result = new List<TalvoTorWebModelsInvoice>();
            lock ( _partsLock)
            {
                result.AddRange( _part.Items.OrderByDescending( x => x.Key).Select( x => x.Value).Take( maxCount));
            }
            return result;
        }

        /// <summary>
        /// Pages by IssueDate. Without oldest, the cutoff is DateTime.MaxValue and only the server
        /// is asked. Otherwise local invoices issued before oldest come first, newest first. For
        /// example, count 10 with 4 local invoices whose earliest IssueDate is D leaves 6 to
        /// request before D.
        /// </summary>
        public async Task<List<TalvoTorWebModelsInvoice>> GetHistory( TalvoTorWebModelsInvoice oldest, int count)
        {
            await InitPartsIfNeeded().ConfigureAwait( false);
            var oid = oldest?.IssueDate ?? DateTime.MaxValue;
            var result = new List<TalvoTorWebModelsInvoice>();
            if ( oldest != null)
            {
                lock ( _partsLock)
                {
                    result.AddRange( _part.Items.Where( x => x.Value.IssueDate < oid).OrderByDescending( x => x.Value.IssueDate).Select( x => x.Value).Take( Math.Min(_part.Items.Count, count)));
                }
                if ( result.Any())
                {
                    count -= result.Count;
                    oid = result.Min( x => x.IssueDate);
                }
            }

            if ( count > 0)
            {
                var history = await _user.Chats.GetOutInvoiceHistory( _wmid, oid, count).ConfigureAwait( false);
                if ( history.Any())
                {
                    AddToPart( _part, history);
                    result.AddRange( history);
                }
            }

            return result;
        }

        /// <summary>
        /// Removes the stored copy, then replaces the in-memory part with an empty one.
        /// </summary>
        public async Task Clear()
        {
            await _cache.Remove( GetKey( _wmid)).ConfigureAwait( false);
            lock ( _partsLock)
            {
                _part = new InvoiceHistoryPart();
            }
        }

        private readonly string _wmid;
        private readonly QuaritroUserModel _user;
        private readonly IAsyncCache _cache;
        private InvoiceHistoryPart _part;
        /// <summary>
        /// Guards _part against concurrent callers and the background save.
        /// </summary>
        private readonly object _partsLock = new object();
    }
}
