using System;
using System.Collections.Generic;

namespace App.Utils.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// The value under the key, or the type's default when the key is absent.
        /// </summary>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default;
        }

        public static void Each<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }

        public static bool Contains<T>(this IReadOnlyList<T> items, T value)
        {
            return items.IndexOf(value) >= 0;
        }

        /// <summary>
        /// The position of the first item equal to the value, or -1 when none is.
        /// </summary>
        public static int IndexOf<T>(this IReadOnlyList<T> items, T value)
        {
            var comparer = EqualityComparer<T>.Default;
            for (var i = 0; i < items.Count; i++)
            {
                if (comparer.Equals(items[i], value))
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
