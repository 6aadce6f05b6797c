/*
 * MessagePack formatter for CachedItem that stores the item as a one-entry map holding only the
 * Expires timestamp, with null written and read as nil. Serialize writes the key from pre-encoded
 * bytes and hands the DateTime to the resolver's formatter. Deserialize walks the map, matches
 * keys by length and a packed key value, and skips all other keys, so extra entries are tolerated.
 */
using System;
using MessagePack;
using TelleTix.Core.Caching;

namespace App.Core.Formatters.TelleTix.Core.Caching
{
    /// <summary>
    /// Implemented by Source Generator
    /// </summary>
    public sealed class CachedItemFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TelleTix.Core.Caching.CachedItem>
    {
        /// <summary>
        /// Map key bytes written verbatim by Serialize; they must stay consistent with the length
        /// and the key constant that Deserialize checks.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Expires() { return new byte[] { 167, 69, 120, 112, 105, 114, 101, 115 }; }


        public void Serialize(ref MessagePackWriter writer, global::TelleTix.Core.Caching.CachedItem value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Expires());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Expires, options);
        }

        public global::TelleTix.Core.Caching.CachedItem Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep enforces the nesting limit from the security options, and the matching
            // Depth-- before returning restores the depth for the caller.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var ____result = new global::TelleTix.Core.Caching.CachedItem();

            for (int i = 0; i < length; i++)
            {

                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Any key that is not 7 bytes long, or whose packed value differs from the
                // constant, has its value skipped. If the key never appears, Expires keeps its
                // default.
                if (stringKey.Length != 7
                    || global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32481164391381061UL)
                {
                    reader.Skip();
                    continue;
                }

                ____result.Expires = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
            }

            reader.Depth--;
            return ____result;
        }
    }
}
