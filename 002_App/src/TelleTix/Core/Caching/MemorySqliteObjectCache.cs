/*
 * Mirrors an inner object store in a concurrent dictionary keyed by the getKey function. The first
 * read or write loads every inner row once, and reads are then served from memory. Each write or
 * removal goes to the dictionary first and then to the inner store, so if the inner store throws,
 * memory already holds the change.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace TelleTix.Core.Caching
{
    public class MemorySqliteObjectCache<T, TKey> : ISqliteObjectCache<T> where T : new()
    {
        private readonly ISqliteObjectCache<T>           _inner;
        private readonly Func<T, TKey>                   _getKey;
        private readonly object                          _syncRoot = new object();
        /// <summary>
        /// Keys are boxed, so Find and Remove match only a key of the same type that getKey
        /// returns; an int 5 never finds an entry stored under long 5.
        /// </summary>
        private readonly ConcurrentDictionary<object, T> _dict     = new ConcurrentDictionary<object, T>();

        private bool _init;

        public MemorySqliteObjectCache(ISqliteObjectCache<T> inner, Func<T, TKey> getKey)
        {
            _inner  = inner;
            _getKey = getKey;
        }

        private void InitIfNeeded()
        {
            if (_init)
            {
                return;
            }

            lock (_syncRoot)
            {
                // Checked again under the lock so that two first callers load the inner rows only
                // once.
                if (_init)
                {
                    return;
                }

                foreach (var item in _inner.List())
                {
                    _dict.TryAdd(_getKey(item), item);
                }

                _init = true;
            }
        }

        public void Store(List<T> data)
        {
            InitIfNeeded();

            // The whole set is replaced. When data holds duplicate keys, the dictionary keeps the
            // first item while the inner store receives all of them.
            _dict.Clear();

            foreach (var item in data)
            {
                _dict.TryAdd(_getKey(item), item);
            }

            _inner.Store(data);
        }

        public void Store(T d)
        {
            InitIfNeeded();

            _dict[_getKey(d)] = d;

            _inner.Store(d);
        }

        public T Find<T0>(T0 key)
        {
            InitIfNeeded();

            if (_dict.TryGetValue(key, out var v))
            {
                return v;
            }

            return default;
        }

        public void Remove<T0>(T0 key)
        {
            _dict.TryRemove(key, out _);
            _inner.Remove(key);
        }

        public List<T> List()
        {
            InitIfNeeded();

            return _dict.Values.ToList();
        }

        public void Clear()
        {
            _dict.Clear();

            _inner.Clear();
        }
    }
}
