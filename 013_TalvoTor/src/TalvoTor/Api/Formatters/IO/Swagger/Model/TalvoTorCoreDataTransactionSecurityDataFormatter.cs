/*
 * Writes and reads the transaction security data as a one-entry MessagePack map that holds a
 * single string. Serialize emits the map header, the pre-encoded key and the string. Deserialize
 * walks whatever map arrives, matches keys by length and then byte by byte, and passes the value
 * it found to the model's constructor.
 */
using System;
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorCoreDataTransactionSecurityDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>
    {
        /// <summary>
        /// Pre-encoded key with its header byte included, so Serialize can copy it with WriteRaw.
        /// Deserialize drops that byte with Slice(1) because the key it reads has no header.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_PushRegId() => new byte[]{169, 80, 117, 115, 104, 82, 101, 103, 73, 100};

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData value, MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_PushRegId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PushRegId, options);
        }

        public global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the nesting depth within the options' security limit. The Depth--
            // just before returning undoes it, so the two calls must stay paired.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __PushRegId__ = default(string);

            // Each entry's value is either read or skipped, which keeps the reader aligned. A
            // repeated key overwrites the earlier value, and a missing key leaves the string null.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        reader.Skip();
                        continue;
                    case 9:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PushRegId().Slice(1)))
                        {
                            reader.Skip();
                            continue;
                        }
                        __PushRegId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData(__PushRegId__);
            reader.Depth--;
            return ____result;
        }
    }
}
