/*
 * Keeps cache entries as rows in a SQLite table. Add serializes the item to bytes and stores it
 * under the wrapped key, with its expiry in UTC. Get finds the row by the same wrapped key and
 * deserializes it back into a CachedItem. Invalidate keeps the row and moves its expiry to now.
 * The work runs synchronously, and each call returns an already finished task.
 */
using System;
using System.Threading.Tasks;
using App.Utils.Serialization;
using TelleTix.Core.Logging;
using PrimaryKey = SQLite.PrimaryKeyAttribute;

namespace TelleTix.Core.Caching
{
    public class AsyncSqLiteCache : IAsyncCache
    {
        protected class SQliteCacheTable
        {
            public SQliteCacheTable()
            {
            }

            public SQliteCacheTable(string key, byte[] blob, DateTime? absoluteExpiration = default)
            {
                Key   = key;
                Blob  = blob;
                // Local times are converted to UTC before they are stored; null stays null and
                // means the row has no stored expiry.
                AbsoluteExpiration = absoluteExpiration?.ToUniversalTime();
            }

            [PrimaryKey]
            public string Key { get; set; }

            public byte[] Blob { get; set; }

            public DateTime? AbsoluteExpiration { get; set; }
        }

        private readonly SqliteObjectCache<SQliteCacheTable> _db;
        private readonly IByteSerializer                     _serializer;

        public AsyncSqLiteCache(SqLiteDb db, IByteSerializer serializer)
        {
            _db = new SqliteObjectCache<SQliteCacheTable>(db);
            _serializer = serializer;
        }

        private CachedItem<T> GetObject<T>(SQliteCacheTable item)
        {
            if (item == null)
            {
                return null;
            }

            try
            {
                // The CachedItem(T) constructor sets an expiry five minutes from now, which is
                // kept only when the row has no stored expiry.
                var newItem = new CachedItem<T>(_serializer.Deserialize<T>(item.Blob));
                if (item.AbsoluteExpiration != null)
                {
                    newItem.Expires = item.AbsoluteExpiration.Value;
                }

                return newItem;
            }
            catch (Exception ex)
            {
                // A blob that fails to deserialize is logged and read as a miss instead of
                // throwing to the caller.
                Logger.Exception(this, ex);
                return null;
            }
        }

        private string WrapKey(string key)
        {
            // The row key is the serializer's Type text, an underscore, then the key, so entries
            // written by different serializers stay apart.
            return _serializer.Type + "_" + key;
        }

        private byte[] GetBytes<T>(CachedItem<T> obj)
        {
            return _serializer.SerializeToBytes(obj.Item);
        }

        public Task Remove(string key)
        {
            _db.Remove(WrapKey(key));
            return Task.CompletedTask;
        }

        public Task Invalidate(string key)
        {
            var wrappedKey = WrapKey(key);
            var item       = _db.Find(wrappedKey);
            if (item != null)
            {
                item.AbsoluteExpiration = DateTime.UtcNow;
                _db.Store(item);
            }

            return Task.CompletedTask;
        }

        public Task<CachedItem<T>> Get<T>(string key)
        {
            var wrappedKey = WrapKey(key);
            var item       = _db.Find(wrappedKey);
            return Task.FromResult(GetObject<T>(item));
        }

        public Task Add<T>(string key, CachedItem<T> value)
        {
            // value.Expires is a non-nullable DateTime, so every row written here carries an
            // expiry.
            _db.Store(new SQliteCacheTable(WrapKey(key), GetBytes(value), value.Expires));
            return Task.CompletedTask;
        }

        public Task Clear()
        {
            _db.Clear();
            return Task.CompletedTask;
        }
    }
}
