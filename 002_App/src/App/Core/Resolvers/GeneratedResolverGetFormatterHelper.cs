/*
 * Maps a type to its MessagePack formatter through a lookup table built once in the static
 * constructor. Only CachedItem is registered, and its index 0 selects CachedItemFormatter. Any
 * other type yields null, and each matching call creates a new formatter instance.
 */
#pragma warning disable 219
#pragma warning disable 168
#pragma warning disable 612
#pragma warning disable 414

namespace App.Core.Resolvers
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using MessagePack;

    internal static class GeneratedResolverGetFormatterHelper
    {
        static GeneratedResolverGetFormatterHelper()
        {
            var table = new Dictionary<Type, int>(1);
            table.Add(typeof(global::TelleTix.Core.Caching.CachedItem), 0);
            lookup = table;
        }

        private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> lookup;

        internal static object GetFormatter(Type t)
        {
            int key;
            if (!lookup.TryGetValue(t, out key)) return null;

            switch (key)
            {
                case 0: return new global::App.Core.Formatters.TelleTix.Core.Caching.CachedItemFormatter();
                default: return null;
            }
        }
    }
}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 612
#pragma warning restore 414
