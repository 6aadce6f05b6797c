/*
 * An async string-keyed cache of CachedItem<T>, with T chosen on each Get or Add call.
 */
namespace TelleTix.Core.Caching {
    using System.Threading.Tasks;

    public interface IAsyncCache {
        Task<CachedItem<T>> Get<T>(string key);
        Task Remove(string key);
        Task Invalidate(string key);
        Task Add<T>(string key, CachedItem<T> value);
        Task Clear();
    }
}
