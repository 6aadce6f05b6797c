using System;
using System.IO;
using App.Utils;
using TelleTix.Core.Logging;
using SQLite;

namespace TelleTix.Core.Caching
{
    /// <summary>
    /// Wraps an SQLite file; with a key, the file is opened through SQLCipher.
    /// </summary>
    public class SqLiteDb
    {
        private readonly string                 _path;
        private readonly SQLiteConnectionString _cs;

        public string Path => _path;

        public SqLiteDb(string path, string key = null)
        {
            _path = path;
            // No FullMutex: for such a connection sqlite-net's pool makes Lock() lock nothing, and
            // every use of the connection here keeps others apart by that lock; true stores
            // DateTime as ticks.
            _cs   = new SQLiteConnectionString(_path, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, true, key);

            InitWithKeyCheck();
        }

        public SQLiteConnectionWithLock GetConnectionWithLock()
        {
            return GetConnection().GetConnection();
        }

        public SQLiteAsyncConnection GetConnection()
        {
            return new SQLiteAsyncConnection(_cs);
        }

        /// <summary>
        /// Deletes the file with its write-ahead log (Init sets WAL mode), then closes the
        /// connection, both under its lock, so that no other thread's statement is running on it
        /// meanwhile; till the close the pool hands out this connection, so none is opened on the
        /// deleted file, and one opened after it makes a new file. Pumps synchronously to wait for
        /// the async close.
        /// </summary>
        public void Remove()
        {
            var cn = GetConnectionWithLock();
            using (cn.Lock())
            {
                File.Delete(_path);
                File.Delete(_path + "-wal");
                File.Delete(_path + "-shm");
                new PumpingSyncContext().Run(() => GetConnection().CloseAsync());
            }
        }

        public void Clear()
        {
            Remove();
            Init();
        }

        private void InitWithKeyCheck()
        {
            try
            {
                Init();
            }
            catch (SQLiteException e)
            {
                Logger.Exception(this, e);
                // A file that cannot be opened with this key is deleted and created again, and its
                // cached data is lost.
                if (e.Result == SQLite3.Result.NonDBFile)
                {
                    Remove();
                    Init();
                }
                else
                {
                    throw;
                }
            }
        }

        public void ChangeKey(string newkey)
        {
            try
            {
                var cn = GetConnectionWithLock();
                using (cn.Lock())
                {
                    cn.ExecuteScalar<string>($"pragma rekey='" + newkey.Replace("'","''") + "'");
                }
            }
            catch (Exception e)
            {
                // A failed rekey is logged, and the old key stays in effect.
                Logger.Exception(this, e);
            }
        }

        private void Init()
        {
            var cn = GetConnectionWithLock();
            using (cn.Lock())
            {
                // Cipher settings must be applied before the first read of the file.
                cn.ExecuteScalar<string>(@"PRAGMA kdf_iter=0;PRAGMA cipher_page_size=8192;PRAGMA cipher_memory_security=OFF;");
                // With synchronous=OFF, recent writes can be lost on a crash; that is acceptable
                // for cache data.
                cn.ExecuteScalar<string>(@"PRAGMA journal_mode=wal;PRAGMA temp_store=MEMORY;PRAGMA synchronous=OFF;PRAGMA page_size=32768;PRAGMA cache_size=256;PRAGMA cache_spill=false;");
            }
        }
    }
}
