/*
 * Reads and writes the market purchase result, a history-item id and an id, as a two-entry
 * MessagePack map keyed by property name. Serialize writes both values straight to the writer and
 * never consults the resolver. Deserialize reads them back with ReadInt32 and ReadInt64 and passes
 * them to the constructor. Unknown keys are skipped, and a repeated key overwrites the earlier
 * value.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using MessagePack;
    using MessagePack.Formatters;
    using System;
    using System.Buffers;
    using System.Linq;

    public sealed class TalvoTorWebModelsMarketMarketPurchaseResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketMarketPurchaseResult>
    {
        private static System.ReadOnlySpan<byte> GetSpan_HistoryItemId()
        {
            return new byte[] { (byte)173, (byte)72, (byte)105, (byte)115, (byte)116, (byte)111, (byte)114, (byte)121, (byte)73, (byte)116, (byte)101, (byte)109, (byte)73, (byte)100 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[] { (byte)162, (byte)73, (byte)100 };
        }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketMarketPurchaseResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            // Two must equal the number of key/value pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_HistoryItemId());
            writer.Write(value.HistoryItemId);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketMarketPurchaseResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this object against the nesting limit in the options; the decrement
            // before returning restores the reader's depth.
            options.Security.DepthStep(ref reader);
            int length = reader.ReadMapHeader();
            // A missing key leaves its id at 0.
            int __historyItemId__ = default;
            long __id__ = default;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // HistoryItemId is the only 13-byte key, so it is checked byte for byte
                    // against the span with its leading byte removed.
                    case 13:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_HistoryItemId().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __historyItemId__ = reader.ReadInt32();
                        continue;
                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Any two-byte key other than Id falls through to FAIL and is skipped.
                            case 25673UL: // Id
                                __id__ = reader.ReadInt64();
                                continue;
                            default:
                                goto FAIL;
                        }
                }
            }

            // Positional arguments must follow the constructor's order: the history-item id first,
            // then the id.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketMarketPurchaseResult(__historyItemId__, __id__);
            reader.Depth--;
            return ____result;
        }
    }
}
