/*
 * Hands out keyed SQLite databases and the caches built on them, one per name or user key. Each is
 * memoised in a concurrent dictionary, so repeated requests return the same instance. Database
 * keys are derived from the name plus a PIN by a KeyPasswordGenerator seeded from the device and
 * app. UpdateDbKeys reopens the known common databases and logged-in users' databases under their
 * old-PIN keys and re-keys each one.
 */
namespace App.Core.Caching
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using global::Api.Core;
	using App.Core.DevicePlatform;
	using App.Core.Security;
	using App.Utils.Serialization;
	using TelleTix.Core.Caching;
	using TelleTix.Core.Security;

	public class SqliteCacheManager
	{
		private readonly IByteSerializer _bs;
		private readonly SqliteDbFactory _dbf;
		private readonly PinLockManager _pin;
		private readonly UserManager _um;
		private readonly KeyPasswordGenerator _kpg;

		public const string CommonCacheName = "common";
		public const string CheckinCacheName = "wmcheckin";

		/// <summary>
		/// Maps database name to its open instance; the async and object caches are built on these
		/// instances.
		/// </summary>
		private readonly ConcurrentDictionary<string, SqLiteDb> _dbs = new ConcurrentDictionary<string, SqLiteDb>();
		private readonly ConcurrentDictionary<string, IAsyncCache> _asynccaches = new ConcurrentDictionary<string, IAsyncCache>();
		private readonly ConcurrentDictionary<string, object> _objcaches = new ConcurrentDictionary<string, object>();

		public SqliteCacheManager(IByteSerializer bs, SqliteDbFactory dbf, PinLockManager pin, UserManager um, IDevicePlatform device, IAppInfo app)
		{
			_bs = bs;
			_dbf = dbf;
			_pin = pin;
			_um = um;
			_kpg = new KeyPasswordGenerator(device, "SqliteCacheManager", app.GetSeed());
		}

		public SqLiteDb CreateUserDb(UserData ud)
		{
			return this.CreateDb(ud.GetUserKey(), this.GetDbKey(ud));
		}

		public SqLiteDb CreateCommonDb(string name)
		{
			return this.CreateDb(name, this.GetDbKey(name));
		}

		private SqLiteDb CreateDb(string name, string key)
		{
			// This is a double-checked lookup: a lock-free fast path, then a recheck under the
			// lock, so two callers never create the same database. An existing instance is
			// returned regardless of the key passed, so the key only matters on first creation.
			if (_dbs.TryGetValue(name, out var db))
			{
				return db;
			}

			lock (_dbs)
			{
				if (_dbs.TryGetValue(name, out db))
				{
					return db;
				}

				db = _dbf.GetDb(name ?? "", key);
				_dbs.TryAdd(name, db);

				return db;
			}
		}

		private static readonly string[] KnownCaches = new[]
		{
			CommonCacheName,
			CheckinCacheName,
		};

		public void UpdateDbKeys(string oldpin)
		{
			// GetDbKey(name) without a pin reads _pin.Pin, so the new PIN is expected to be in
			// place already while oldpin rebuilds the previous key.
			foreach (var name in KnownCaches)
			{
				var db = this.CreateDb(name, this.GetDbKey(name, oldpin));

				db.ChangeKey(this.GetDbKey(name));
			}

			// Logged-in users for whom GetUser returns null are skipped.
			foreach (var wmid in _um.LoggedWmids)
			{
				var ud = _um.GetUser(wmid);

				if (ud != null)
				{
					var db = this.CreateDb(ud.GetUserKey(), this.GetDbKey(ud, oldpin));

					db.ChangeKey(this.GetDbKey(ud));
				}
			}
		}

		public void Clear(string filename)
		{
			lock (_dbs)
			{
				// An open database whose Path matches is cleared. Otherwise, the file is removed
				// through a throwaway SqLiteDb with a null key.
				var db = _dbs.FirstOrDefault(x => x.Value.Path == filename);

				if (db.Value != null)
				{
					db.Value.Clear();
				}
				else
				{
					new SqLiteDb(filename, null).Remove();
				}
			}
		}

		private string GetDbKey(string name, string pin = null)
		{
			// Example: name "common" with PIN p feeds the UTF-8 bytes of "common_p" to the
			// generator; a null pin argument falls back to the current PIN.
			var str = name + "_" + (pin ?? _pin.Pin);
			str = _kpg.Generate(Encoding.UTF8.GetBytes(str));
			return str;
		}

		private string GetDbKey(UserData ud, string pin = null)
		{
			return this.GetDbKey(ud.GetUserKey(), pin);
		}

		public IAsyncCache CreateUserCache(UserData ud)
		{
			return this.CreateCache(ud.GetUserKey(), () => this.CreateUserDb(ud));
		}

		public IAsyncCache CreateCommonCache(string name)
		{
			return this.CreateCache(name, () => this.CreateCommonDb(name));
		}

		private IAsyncCache CreateCache(string name, Func<SqLiteDb> dbFunc)
		{
			if (_asynccaches.TryGetValue(name, out var cache))
			{
				return cache;
			}

			lock (_asynccaches)
			{
				if (_asynccaches.TryGetValue(name, out cache))
				{
					return cache;
				}

				// The database is opened only on a cache miss, through dbFunc, and then wrapped in
				// SingletonAsyncCacheWrapper.
				cache = new SingletonAsyncCacheWrapper(new AsyncSqLiteCache(dbFunc(), _bs));
				_asynccaches.TryAdd(name, cache);

				return cache;
			}
		}

		public ISqliteObjectCache<T> CreateUserCache<T>(UserData ud) where T : new()
		{
			// The key holds both the type and the user key, so there is one cache per type per
			// user. The prefix keeps these entries apart from GetUserMemTableCache entries in the
			// same dictionary, which keeps the cast valid.
			var key = $"GetDbTableCache_{typeof(T)}_{ud.GetUserKey()}";

			if (_objcaches.TryGetValue(key, out var cache))
			{
				return (ISqliteObjectCache<T>) cache;
			}

			lock (_objcaches)
			{
				if (_objcaches.TryGetValue(key, out cache))
				{
					return (ISqliteObjectCache<T>) cache;
				}

				var newCache = new SqliteObjectCache<T>(CreateUserDb(ud));
				_objcaches.TryAdd(key, newCache);

				return newCache;
			}
		}

		public ISqliteObjectCache<T> GetUserMemTableCache<T, TKey>(UserData ud, Func<T, TKey> getKey) where T : new()
		{
			var name = $"GetMemTableCache_{typeof(T)}_{ud.GetUserKey()}";

			if (_objcaches.TryGetValue(name, out var cache))
			{
				return (ISqliteObjectCache<T>) cache;
			}

			lock (_objcaches)
			{
				if (_objcaches.TryGetValue(name, out cache))
				{
					return (ISqliteObjectCache<T>) cache;
				}

				// Layers an in-memory cache keyed by getKey over a table cache on the user's
				// database. Once the cache exists, getKey from later calls is unused.
				var newCache = new MemorySqliteObjectCache<T, TKey>(new SqliteObjectCache<T>(CreateUserDb(ud)), getKey);
				_objcaches.TryAdd(name, newCache);

				return newCache;
			}
		}
	}
}
