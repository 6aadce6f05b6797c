/*
 * Converts the model with an int Count and nullable FirstId and LastId to and from a three-entry
 * MessagePack map keyed by name. Serialize writes nil for a null model, or else writes each
 * pre-encoded key followed by its value, with the nullable ints handled by the resolver's int?
 * formatter. Deserialize finds each key first by its byte length and then by a GetKey comparison.
 * It skips keys it does not know and passes the collected values to the model's constructor.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;

#pragma warning disable 219

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorDiscussStatsDataViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel>
    {
        /// <summary>
        /// Each helper yields one header byte and then the key bytes, so WriteRaw writes a complete
        /// key.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Count() => new byte[1 + 5] { 165, 67, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_FirstId() => new byte[1 + 7] { 167, 70, 105, 114, 115, 116, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_LastId() => new byte[1 + 6] { 166, 76, 97, 115, 116, 73, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of three must match the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_FirstId());
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.FirstId, options);
            writer.WriteRaw(GetSpan_LastId());
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.LastId, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and checks it against the security
            // options before any content is read. The Depth-- before the return undoes that step.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            int __Count__ = default;

            int? __FirstId__ = default;

            int? __LastId__ = default;

            // Take a map of four entries where one key is unknown. That key's length either hits
            // the default case, or its GetKey number fails the comparison, and Skip discards its
            // value. Count, FirstId and LastId come from the other three entries, and any key that
            // is missing keeps 0 or null.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                // The three key lengths are all different, so each case needs only one GetKey
                // comparison to confirm the exact bytes.
                switch (stringKey.Length)
                {
                    default:
                        ENTRY_NORMAL:
                        reader.Skip();
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 500069396291UL) goto ENTRY_NORMAL;
                        __Count__ = reader.ReadInt32();
                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28228262172977478UL) goto ENTRY_NORMAL;
                        __FirstId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 110266649108812UL) goto ENTRY_NORMAL;
                        __LastId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                        break;
                }
            }

            // The values are passed by position. The model's constructor must take Count, FirstId
            // and LastId in this order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel(__Count__, __FirstId__, __LastId__);
            reader.Depth--;
            return ____result;
        }
    }
}
