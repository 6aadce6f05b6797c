/*
 * Wraps another IAsyncCache. Get runs through an executor held in a static field, so every wrapper
 * instance shares it, and the cache key is passed along with the work. Get turns any failure into
 * a miss; the other calls pass straight to the inner cache.
 */
using System.Threading.Tasks;
using App.Utils;
using App.Utils.Diagnostics;

namespace TelleTix.Core.Caching
{
    public class SingletonAsyncCacheWrapper : IAsyncCache
    {
        private static readonly SingletonTaskExecutor SingletonTaskExecutor = new SingletonTaskExecutor();

        private readonly IAsyncCache _inner;

        public SingletonAsyncCacheWrapper(IAsyncCache inner)
        {
            _inner = inner;
        }

        public Task<CachedItem<T>> Get<T>(string key)
        {
            return SingletonTaskExecutor.Execute(async () => await GetImpl<T>(key).ConfigureAwait(false), key);
        }

        private async Task<CachedItem<T>> GetImpl<T>(string key)
        {
            Timestamp.Get();
            try
            {
                return await _inner.Get<T>(key).ConfigureAwait(false);
            }
            catch
            {
                // Any exception from the inner cache becomes null, the same result as a missing
                // key, while Add, Remove, Invalidate and Clear let failures reach the caller.
                return null;
            }
        }

        public Task Remove(string key)
        {
            return _inner.Remove(key);
        }

        public Task Invalidate(string key)
        {
            return _inner.Invalidate(key);
        }

        public Task Add<T>(string key, CachedItem<T> value)
        {
            return _inner.Add(key, value);
        }

        public Task Clear()
        {
            return _inner.Clear();
        }
    }
}
