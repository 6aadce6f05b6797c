/*
 * Keeps the message history for one wmid as a set of parts that are loaded lazily from an async
 * cache and written back in the background after every merge. Each public read first calls
 * InitPartsIfNeeded. It then serves what it can from the stored parts and asks the user's chat
 * service for the rest. Every server batch passes through AddNewMsgs and AddToPart, which merge
 * it, apply edits and deletions, call UnionIfPossible and queue a save. Assignments to _parts and
 * changes to its parts are made while holding _partsLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Tracking;
using TelleTix.Extensions;

namespace TelleTix.Core.Chat
{
    public class ChatHistoryMessageCache : IChatHistoryCache<TalvoTorWebModelsMessagesMessage>
    {
        public ChatHistoryMessageCache( string wmid, QuaritroUserModel user, IAsyncCache cache)
        {
            _wmid = wmid;
            _user = user;
            _cache = cache;
        }

        /// <summary>
        /// Loads the cached parts once. A cached copy is discarded when the user's last-read marker
        /// for this wmid is later than the earliest date of any stored part, so history is then
        /// rebuilt from the server rather than from that copy.
        /// </summary>
        private async Task InitPartsIfNeeded()
        {
            if ( _parts == null)
            {
                var cached = await _cache.Get<MessageHistoryParts>( GetKey( _wmid)).ConfigureAwait( false);
                if ( cached != null)
                {
                    var remInfo = await _user.RemInfo.Get().ConfigureAwait( false);
                    if ( remInfo.Messages.TryGetValue( _wmid, out var lastRead) && cached.Item.Parts.Count > 0 && cached.Item.Parts.Any( x => x.GetMinDate() < lastRead))
                    {
                        cached = null;
                    }
                }

                lock ( _partsLock)
                {
                    // Falls back to an empty set when nothing was cached or the cached copy was
                    // rejected.
                    _parts = cached == null ? new MessageHistoryParts() : cached.Item;
                }
            }
        }

        private static string GetKey( string wmid)
        {
            // The same key is used to save, load and remove, which ties the cache entry to this
            // wmid.
            return $"ChatHistoryMemoryCachedSourceKey_{wmid}";
        }

        /// <summary>
        /// Clones the parts under the lock and stores the snapshot with TimeSpan.MaxValue, so later
        /// merges do not touch the saved copy. Errors are reported rather than thrown because this
        /// runs from the thread pool with no caller to catch them.
        /// </summary>
        private async Task SaveToCache()
        {
            try
            {
                MessageHistoryParts clone;
                lock ( _partsLock)
                {
                    clone = _parts.Clone();
                }

                await _cache.Add( GetKey( _wmid), new CachedItem<MessageHistoryParts>( clone, TimeSpan.MaxValue)).ConfigureAwait( false);
            }
            catch ( Exception e)
            {
                Tracker.Report( e);
            }
        }

        public async Task<List<TalvoTorWebModelsMessagesMessage>> GetNew( TalvoTorWebModelsMessagesMessage[] newest)
        {
            await InitPartsIfNeeded().ConfigureAwait( false);
            // With no newest message the id is 0, so the server is asked for messages after id 0.
            long id = newest?.FirstOrDefault()?.Id ?? 0;
            var msgs = await _user.Chats.GetNewChatMessages( _wmid, id).ConfigureAwait( false);
            if ( msgs.Any())
            {
                MessageHistoryPart part;
                lock ( _partsLock)
                {
                    // Only a part ending exactly at id is extended. Otherwise part stays null and
                    // AddToPart starts a new part for this batch.
                    part = _parts.Parts.FirstOrDefault( x => x.MaxId == id);
                }
                
                msgs = AddNewMsgs( msgs, part);
            }

            return msgs;
        }

        /// <summary>
        /// An edit is applied only when its Id is higher than the EditId already recorded, so an
        /// older edit arriving late cannot overwrite a newer one. For example, with EditId 50, an
        /// edit with Id 48 is ignored.
        /// </summary>
        private void ApplyEdit( MessageHistoryPart part, TalvoTorWebModelsMessagesMessage src, int id)
        {
            if ( part != null && part.Items.TryGetValue( id, out var msg))
            {
                if ( msg.EditId < src.Id)
                {
                    msg.EditId = src.Id;
                    msg.HtmlUnsafeText = src.HtmlUnsafeText;
                    msg.Text = src.Text;
                }
            }
        }
        
        /// <summary>
        /// Runs inside AddToPart's lock. Each message whose Subject yields an edited id above 0 is
        /// treated as an edit of that id and looked up in whichever part contains it. Errors are
        /// logged and swallowed so one bad edit does not abort the merge.
        /// </summary>
        private void ApplyEdits( List<TalvoTorWebModelsMessagesMessage> msgs)
        {   
            try
            {
                foreach ( var item1 in msgs)
                {
                    var id = item1.Subject.GetEditedId();
                    if ( id > 0)
                    {
                        var part = _parts.Parts.FirstOrDefault( x => x.Contains( id));
                        ApplyEdit( part, item1, id);
                    }
                }
            }
            catch ( Exception e)
            {
                Logger.Exception( this, e);
            }
        }

        /// <summary>
        /// Merges a server batch into part, or into a new part appended to _parts when part is
        /// null, and returns the batch the caller should show.
        /// </summary>
        private List<TalvoTorWebModelsMessagesMessage> AddToPart( MessageHistoryPart part, List<TalvoTorWebModelsMessagesMessage> msgs)
        {
            bool hasPart = false;
            if ( part == null)
            {
                part = new MessageHistoryPart();
                hasPart = true;
            }

            lock ( _partsLock)
            {
                part.Merge( msgs);
                if ( hasPart)
                {
                    _parts.Parts.Add( part);
                }
                
                ApplyEdits( msgs);

                // A delete message cuts history. With delete ids 120 and 130, maxId is 130: every
                // part whose MaxId is below 130 is dropped, items of part below 130 are removed,
                // and only messages with Id 130 or higher are returned.
                var deletes = msgs.Where( x => x.Subject.IsWmMessageDeleteMessage()).ToList();
                if ( deletes.Count > 0)
                {
                    var maxId = deletes.Select( x => x.Id).Max();

                    _parts.Parts.RemoveAll( x => x.MaxId < maxId);

                    foreach ( var item in part.Items.Where( x => x.Key < maxId).ToList())
                    {
                        part.Items.Remove( item.Key);
                    }

                    msgs = msgs.Where( x => x.Id >= maxId).ToList();
                }

                // Runs after the deletions, so it works on the trimmed parts.
                _parts.UnionIfPossible();
            }

            // The save is queued only after the lock is released, because SaveToCache takes the
            // same lock to clone.
            ThreadPool.QueueUserWorkItem( async s => { await SaveToCache().ConfigureAwait( false); });
            
            return msgs;
        }

        /// <summary>
        /// Reads only the part with the highest MaxId, skips user-invisible messages and returns at
        /// most maxCount messages, newest first. No server call is made, and an empty list is
        /// returned when there are no parts.
        /// </summary>
        public async Task<List<TalvoTorWebModelsMessagesMessage>> GetLocalStoredRecent(int maxCount)
        {
            await InitPartsIfNeeded().ConfigureAwait( false);
            MessageHistoryPart part;
            lock ( _partsLock)
            {
                part = _parts.Parts.OrderByDescending( x => x.MaxId).FirstOrDefault();
            }

            var result = new List<TalvoTorWebModelsMessagesMessage>();
            if ( part != null)
            {
                lock ( _partsLock)
                {
                    result.AddRange( part.Items.Where(x => !x.Value.IsUserInvisible()).OrderByDescending( x => x.Key).Select( x => x.Value).Take( maxCount));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns up to count messages older than oldest: first from local storage, newest first,
        /// then from the server for whatever is still missing.
        /// </summary>
        public async Task<List<TalvoTorWebModelsMessagesMessage>> GetHistory( TalvoTorWebModelsMessagesMessage oldest, int count)
        {
            await InitPartsIfNeeded().ConfigureAwait( false);
            var result = new List<TalvoTorWebModelsMessagesMessage>();
            // Without oldest, oid is int.MaxValue and local storage is skipped, so the whole
            // request goes to the server.
            long oid = oldest?.Id ?? int.MaxValue;
            MessageHistoryPart part;
            lock ( _partsLock)
            {
                part = _parts.Parts.FirstOrDefault( x => x.Contains( oid));
            }

            if ( oldest != null && part != null)
            {
                lock ( _partsLock)
                {
                    result.AddRange( part.Items.Where( x => x.Key < oid).OrderByDescending( x => x.Key).Select( x => x.Value).Take( Math.Min(part.Items.Count, count)));
                }
                if ( result.Any())
                {
                    // For example, count 20 with 15 local messages whose lowest Id is 500 leaves 5
                    // to fetch before id 500.
                    count -= result.Count;
                    oid = result.Min( x => x.Id);
                }
            }

            if ( count > 0)
            {
                var history = await _user.Chats.GetChatHistory( _wmid, oid, count).ConfigureAwait( false);
                // Server results are merged into the same part so later calls can serve them
                // locally. When part is null, they start a new part.
                history = AddNewMsgs( history, part);
                if ( history.Any())
                {
                    result.AddRange( history);
                }
            }

            return result;
        }

        private readonly string _wmid;
        private readonly QuaritroUserModel _user;
        private readonly IAsyncCache _cache;

        /// <summary>
        /// Части истории сообщений. В каждой части уже нет разрывов, но полной истории тоже вряд ли будет...
        /// </summary>
        /// <remarks>
        /// В старой версии была возможность грузить вообще всю историю переписки, но это быстро станет не реально из-за резкого роста её размера.
        /// Не понятно, сколько должно быть сообщений, чтобы они названивали на сервер при запуске приложения,
        /// если пользователю нужно одно последнее сообщение, а не тысячи, находящиеся где-то в глубоке истории.
        /// Таким образом было бы нормально, если бы части истории хранились отдельными кэшируемыми сущностями,
        /// а так же нужен был бы некоторый индекс, по которому бы определялось, какие части надо получить сначала
        /// </remarks>
        private MessageHistoryParts _parts;

        /// <summary>
        /// Guards _parts and the contents of its parts against concurrent async callers and the
        /// background save.
        /// </summary>
        private readonly object _partsLock = new object();

        /// <summary>
        /// Removes the stored copy, then replaces the in-memory parts with an empty set.
        /// </summary>
        public async Task Clear()
        {
            await _cache.Remove( GetKey( _wmid)).ConfigureAwait( false);
            lock ( _partsLock)
            {
                _parts = new MessageHistoryParts();
            }
        }

        /// <summary>
        /// Skips empty batches so they neither create an empty part nor queue a save.
        /// </summary>
        private List<TalvoTorWebModelsMessagesMessage> AddNewMsgs( List<TalvoTorWebModelsMessagesMessage> msgs, MessageHistoryPart part)
        {
            if ( msgs.Any())
            {
                msgs = AddToPart( part, msgs);
            }

            return msgs;
        }
    }
}
