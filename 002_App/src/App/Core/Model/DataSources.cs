using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Extensions;
using DynamicData;
using TelleTix.Core.Caching;
using TelleTix.Extensions;

namespace App.Core.Model
{
    /// <summary>
    /// A value loaded through the user's API on every load, kept in memory only.
    /// </summary>
    public class ItemDataSource<T> : LoadableData<T>
    {
        public ItemDataSource(UserModel user, Func<UserModel, ApiRequestMode, Task<T>> func) : base(user, func)
        {
        }
    }

    /// <summary>
    /// A list loaded through the user's API on every load; Items is empty until a load succeeds.
    /// </summary>
    public class ListDataSource<T> : LoadableData<List<T>>, IEnumerable<T>
    {
        private readonly SourceList<T> _list = new SourceList<T>();
        private readonly bool _canStartAsBackground;

        /// <param name="canStartAsBackground">The first subscriber to a source that holds no
        /// list yet starts its load in the background.</param>
        public ListDataSource(UserModel user, Func<UserModel, ApiRequestMode, Task<List<T>>> func,
            bool canStartAsBackground = false) : base(user, func)
        {
            _canStartAsBackground = canStartAsBackground;
        }

        public List<T> Items => Data ?? new List<T>();

        public int Count => Items.Count;

        /// <summary>
        /// The list's changes: the current items first, then each list a load publishes.
        /// </summary>
        public IObservable<IChangeSet<T>> Connect()
        {
            if (_canStartAsBackground && Data == null)
                StartBackgroundLoad();
            return _list.Connect();
        }

        /// <summary>
        /// As Connect(), for as long as the owner lives: the source does not keep it alive.
        /// </summary>
        public IObservable<IChangeSet<T>> Connect(object owner) => Connect().ToWeakObservable(owner);

        public List<T> ToList() => Items.ToList();

        public List<T> ToList(Func<T, bool> predicate) => Items.Where(predicate).ToList();

        /// <summary>
        /// The items held now, so a list is filtered and mapped in place (Where, Select).
        /// </summary>
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Whether a list is held that can be shown without a load.
        /// </summary>
        public virtual bool IsDataValid() => Data != null;

        protected override void SetData(List<T> data)
        {
            base.SetData(data);
            _list.Update(data);
            NotifyPropertyChanged(nameof(Items));
        }
    }

    /// <summary>
    /// A value kept in the user's (or the common) cache and answered by ApiRequestMode: from the
    /// cache, from the API, or from both.
    /// </summary>
    public class CacheableItemDataSource<T> : ItemDataSource<T>
    {
        private readonly DataSourceCache<T> _cache;

        public CacheableItemDataSource(IAsyncCache cache, UserModel user, Func<UserModel, ApiRequestMode, Task<T>> func,
            TimeSpan? validity = null, bool isCultureDependent = false)
            : this(cache, user, null, func, validity, isCultureDependent)
        {
        }

        /// <param name="key">The cache entry's key; without one, the key is the item type's name.</param>
        /// <param name="isCultureDependent">The value holds texts of the UI language, so each
        /// language has its own entry.</param>
        public CacheableItemDataSource(IAsyncCache cache, UserModel user, string key, Func<UserModel, ApiRequestMode, Task<T>> func,
            TimeSpan? validity = null, bool isCultureDependent = false)
            : base(user, func)
        {
            _cache = new DataSourceCache<T>(cache, key ?? typeof(T).FullName, validity, isCultureDependent);
        }

        public override Task Load(ApiRequestMode mode = ApiRequestMode.Default)
            => _cache.Load(mode, m => _func(User, m), SetData);

        /// <summary>
        /// Marks the stored value stale, so the next Default load asks the API.
        /// </summary>
        public virtual void InvalidateCache() => _cache.Invalidate();

        /// <summary>
        /// Stores the value as if the API had answered it, and shows it.
        /// </summary>
        public void AddToCache(T value)
        {
            _cache.Add(value);
            SetData(value);
        }
    }

    /// <summary>
    /// A list kept in the user's (or the common) cache and answered by ApiRequestMode: from the
    /// cache, from the API, or from both.
    /// </summary>
    public class CacheableListDataSource<T> : ListDataSource<T>
    {
        private readonly DataSourceCache<List<T>> _cache;

        public CacheableListDataSource(IAsyncCache cache, UserModel user, Func<UserModel, ApiRequestMode, Task<List<T>>> func,
            TimeSpan? validity = null, bool isCultureDependent = false, bool canStartAsBackground = false)
            : this(cache, user, null, func, validity, isCultureDependent, canStartAsBackground)
        {
        }

        /// <param name="key">The cache entry's key; without one, the key is the data source's type (the
        /// incoming and the outgoing invoices hold the same item type).</param>
        /// <param name="isCultureDependent">The list holds texts of the UI language, so each
        /// language has its own entry.</param>
        public CacheableListDataSource(IAsyncCache cache, UserModel user, string key, Func<UserModel, ApiRequestMode, Task<List<T>>> func,
            TimeSpan? validity = null, bool isCultureDependent = false, bool canStartAsBackground = false)
            : base(user, func, canStartAsBackground)
        {
            _cache = new DataSourceCache<List<T>>(cache, key ?? "List_" + GetType().FullName, validity, isCultureDependent);
        }

        public override Task Load(ApiRequestMode mode = ApiRequestMode.Default)
            => _cache.Load(mode, m => _func(User, m), SetData);

        /// <summary>
        /// Marks the stored list stale, so the next Default load asks the API.
        /// </summary>
        public virtual void InvalidateCache() => _cache.Invalidate();

        /// <summary>
        /// A list is held and has not expired or been invalidated since.
        /// </summary>
        public override bool IsDataValid() => base.IsDataValid() && _cache.IsValid;

        /// <summary>
        /// Stores the list as if the API had answered it, and shows it.
        /// </summary>
        public void AddToCache(List<T> value)
        {
            _cache.Add(value);
            SetData(value);
        }
    }

    /// <summary>
    /// The cache side of a cacheable source: one entry, its validity and the rules of each mode.
    /// </summary>
    internal class DataSourceCache<TVal>
    {
        /// <summary>
        /// Concurrent loads of one entry share one run.
        /// </summary>
        private static readonly App.Utils.SingletonTaskExecutor Executor = new App.Utils.SingletonTaskExecutor();

        private readonly IAsyncCache _cache;
        private readonly string _key;
        private readonly TimeSpan _validity;
        private readonly bool _isCultureDependent;

        public DataSourceCache(IAsyncCache cache, string key, TimeSpan? validity, bool isCultureDependent)
        {
            _cache = cache;
            _key = key;
            _validity = validity ?? LoadableData.ListValidity;
            _isCultureDependent = isCultureDependent;
        }

        private DateTime _validUntil = DateTime.MinValue;

        /// <summary>
        /// The value last shown has not expired and was not invalidated since.
        /// </summary>
        public bool IsValid => DateTime.Now < _validUntil;

        private void Show(CachedItem<TVal> item, Action<TVal> publish)
        {
            _validUntil = item.Expires;
            publish(item.Item);
        }

        private string Key => _isCultureDependent ? _key + "_" + CultureInfo.CurrentUICulture.Name : _key;

        /// <summary>
        /// Counts invalidations: a load asked for after one does not share a run started before it,
        /// and such an older run stores what it fetched as stale.
        /// </summary>
        private int _generation;

        /// <summary>
        /// Numbers the fetches in the order they start; the cache keeps and shows the answer of the
        /// latest fetch that has answered so far (Add counting as newest), so an answer that comes
        /// after a newer fetch's is dropped.
        /// </summary>
        private long _started, _held;
        private readonly object _syncRoot = new object();

        public Task Load(ApiRequestMode mode, Func<ApiRequestMode, Task<TVal>> fetch, Action<TVal> publish)
        {
            var key = Key;
            var generation = _generation;
            return Executor.Execute(async () =>
            {
                await LoadImpl(key, mode, fetch, publish, generation).ConfigureAwait(false);
                return true;
            }, key + "_" + mode + "_" + generation);
        }

        private async Task LoadImpl(string key, ApiRequestMode mode, Func<ApiRequestMode, Task<TVal>> fetch, Action<TVal> publish, int generation)
        {
            var cached = mode == ApiRequestMode.Refresh ? null : await _cache.Get<TVal>(key).ConfigureAwait(false);
            var hasCached = cached != null && cached.Item != null;

            switch (mode)
            {
                case ApiRequestMode.CacheOnly:
                    if (!hasCached)
                        throw new ViewModelInitException(null);
                    Show(cached, publish);
                    return;

                case ApiRequestMode.CacheElseWeb:
                    if (hasCached)
                    {
                        Show(cached, publish);
                        return;
                    }
                    break;

                case ApiRequestMode.WhenFailedIfNoCache:
                    try
                    {
                        await FetchAndStore(key, mode, fetch, publish, generation).ConfigureAwait(false);
                    }
                    catch (Exception) when (hasCached)
                    {
                        Show(cached, publish);
                    }
                    return;

                case ApiRequestMode.CacheAndTryToUpdate:
                    if (hasCached)
                    {
                        Show(cached, publish);
                        try
                        {
                            await FetchAndStore(key, mode, fetch, publish, generation).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                            // The cached value stays shown.
                        }
                        return;
                    }
                    break;

                case ApiRequestMode.Refresh:
                    break;

                default:
                    if (hasCached && cached.IsActual())
                    {
                        Show(cached, publish);
                        return;
                    }
                    break;
            }

            await FetchAndStore(key, mode, fetch, publish, generation).ConfigureAwait(false);
        }

        private async Task FetchAndStore(string key, ApiRequestMode mode, Func<ApiRequestMode, Task<TVal>> fetch, Action<TVal> publish, int generation)
        {
            var number = Interlocked.Increment(ref _started);
            var data = await fetch(mode).ConfigureAwait(false);

            // Nothing is stored for a failed answer.
            if (data == null)
                throw new ViewModelInitException(null);
            // What a run started before an invalidation fetched is kept as already stale.
            var item = new CachedItem<TVal>(data, generation == _generation ? _validity : TimeSpan.Zero);
            Task stored;
            lock (_syncRoot)
            {
                if (number < _held)
                    return;
                _held = number;
                stored = _cache.Add(key, item);
                Show(item, publish);
            }
            await stored.ConfigureAwait(false);
        }

        public void Invalidate()
        {
            Interlocked.Increment(ref _generation);
            _validUntil = DateTime.MinValue;
            _cache.Invalidate(Key);
        }

        public void Add(TVal value)
        {
            var item = new CachedItem<TVal>(value, _validity);
            _validUntil = item.Expires;
            Interlocked.Exchange(ref _held, Interlocked.Read(ref _started) + 1);
            _cache.Add(Key, item);
        }
    }

    /// <summary>
    /// Sources made on demand, one per key, so every caller asking for the same key shares it.
    /// </summary>
    public class DataSourceBag
    {
        private readonly ConcurrentDictionary<string, object> _sources = new ConcurrentDictionary<string, object>();
        private readonly IAsyncCache _cache;
        private readonly UserModel _user;

        public DataSourceBag(IAsyncCache cache, UserModel user)
        {
            _cache = cache;
            _user = user;
        }

        public T GetOrCreate<T>(string key, Func<T> create)
        {
            return (T)_sources.GetOrAdd(key, _ => create());
        }

        /// <summary>
        /// The key names the source and its cache entry.
        /// </summary>
        public CacheableItemDataSource<T> GetItemDs<T>(string key, Func<UserModel, ApiRequestMode, Task<T>> func,
            TimeSpan? validity = null, bool isCultureDependent = false)
        {
            return GetOrCreate(key, () => new CacheableItemDataSource<T>(_cache, _user, key, func, validity, isCultureDependent));
        }

        public CacheableListDataSource<T> GetListDs<T>(string key, Func<UserModel, ApiRequestMode, Task<List<T>>> func,
            TimeSpan? validity = null, bool isCultureDependent = false)
        {
            return GetOrCreate(key, () => new CacheableListDataSource<T>(_cache, _user, key, func, validity, isCultureDependent));
        }
    }
}
