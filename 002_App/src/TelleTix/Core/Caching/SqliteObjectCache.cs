using System;
using System.Collections.Generic;
using SQLite;

namespace TelleTix.Core.Caching
{
    /// <summary>
    /// One SQLite table of T (its columns and primary key as SQLite-net maps them) in the given
    /// database; the table is created on first use, and again when the file was removed or
    /// cleared under it (a user's log-off, a cleared cache).
    /// </summary>
    public class SqliteObjectCache<T> : ISqliteObjectCache<T> where T : new()
    {
        private readonly SqLiteDb _db;

        public SqliteObjectCache(SqLiteDb db)
        {
            _db = db;
            Locked(cn => cn.CreateTable<T>());
        }

        private R Locked<R>(Func<SQLiteConnectionWithLock, R> f)
        {
            var cn = _db.GetConnectionWithLock();
            using (cn.Lock())
            {
                // Closed while this thread waited for it (a log-off, a cleared cache): the pool
                // hands out the open one.
                if (cn.Handle == null)
                {
                    return Locked(f);
                }

                try
                {
                    return f(cn);
                }
                catch (SQLiteException) when (cn.GetTableInfo(cn.GetMapping<T>().TableName).Count == 0)
                {
                    cn.CreateTable<T>();
                    return f(cn);
                }
            }
        }

        /// <summary>
        /// Replaces the whole table with data, in one transaction.
        /// </summary>
        public void Store(List<T> data)
        {
            Locked(cn =>
            {
                cn.RunInTransaction(() =>
                {
                    cn.DeleteAll<T>();
                    foreach (var item in data)
                    {
                        cn.InsertOrReplace(item);
                    }
                });
                return 0;
            });
        }

        public void Store(T data)
        {
            Locked(cn => cn.InsertOrReplace(data));
        }

        /// <summary>
        /// The row with this primary key, or the default when there is none.
        /// </summary>
        public T Find<TKey>(TKey key)
        {
            return Locked(cn => cn.Find<T>(key));
        }

        public void Remove<TKey>(TKey key)
        {
            Locked(cn => cn.Delete<T>(key));
        }

        public List<T> List()
        {
            return Locked(cn => cn.Table<T>().ToList());
        }

        public void Clear()
        {
            Locked(cn => cn.DeleteAll<T>());
        }
    }
}
