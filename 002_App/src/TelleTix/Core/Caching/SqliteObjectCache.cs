using System.Collections.Generic;

namespace TelleTix.Core.Caching
{
    /// <summary>
    /// One SQLite table of T (its columns and primary key as SQLite-net maps them) in the given
    /// database; the table is created on first use.
    /// </summary>
    public class SqliteObjectCache<T> : ISqliteObjectCache<T> where T : new()
    {
        private readonly SqLiteDb _db;

        public SqliteObjectCache(SqLiteDb db)
        {
            _db = db;
            var cn = _db.GetConnectionWithLock();
            using (cn.Lock())
            {
                cn.CreateTable<T>();
            }
        }

        /// <summary>
        /// Replaces the whole table with data, in one transaction.
        /// </summary>
        public void Store(List<T> data)
        {
            var cn = _db.GetConnectionWithLock();
            using (cn.Lock())
            {
                cn.RunInTransaction(() =>
                {
                    cn.DeleteAll<T>();
                    foreach (var item in data)
                    {
                        cn.InsertOrReplace(item);
                    }
                });
            }
        }

        public void Store(T data)
        {
            var cn = _db.GetConnectionWithLock();
            using (cn.Lock())
            {
                cn.InsertOrReplace(data);
            }
        }

        /// <summary>
        /// The row with this primary key, or the default when there is none.
        /// </summary>
        public T Find<TKey>(TKey key)
        {
            var cn = _db.GetConnectionWithLock();
            using (cn.Lock())
            {
                return cn.Find<T>(key);
            }
        }

        public void Remove<TKey>(TKey key)
        {
            var cn = _db.GetConnectionWithLock();
            using (cn.Lock())
            {
                cn.Delete<T>(key);
            }
        }

        public List<T> List()
        {
            var cn = _db.GetConnectionWithLock();
            using (cn.Lock())
            {
                return cn.Table<T>().ToList();
            }
        }

        public void Clear()
        {
            var cn = _db.GetConnectionWithLock();
            using (cn.Lock())
            {
                cn.DeleteAll<T>();
            }
        }
    }
}
