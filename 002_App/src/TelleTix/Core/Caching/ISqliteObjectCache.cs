/*
 * An object cache for T, which needs a public parameterless constructor; Find and Remove take a
 * key of any type TKey.
 */
namespace TelleTix.Core.Caching {
    using System.Collections.Generic;

    public interface ISqliteObjectCache<T> where T : new() {
        void Store(List<T> data);
        void Store(T data);
        T Find<TKey>(TKey key);
        void Remove<TKey>(TKey key);
        List<T> List();
        void Clear();
    }
}
