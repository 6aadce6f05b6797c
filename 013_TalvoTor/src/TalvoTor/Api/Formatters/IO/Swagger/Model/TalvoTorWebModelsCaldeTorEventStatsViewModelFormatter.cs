/*
 * Converts the event-stats model, three int counters and a nested reaction model, to and from a
 * four-entry MessagePack map keyed by name. Serialize writes nil for a null model. Otherwise it
 * writes each pre-encoded key followed by its value, and the nested model goes through the
 * formatter the resolver returns for its type. Deserialize picks the candidate key by byte length
 * and confirms the whole key with SequenceEqual. It skips unknown keys and passes the four values
 * to the model's constructor.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;

#pragma warning disable 219

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorEventStatsViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventStatsViewModel>
    {
        /// <summary>
        /// Each helper is one header byte followed by the key bytes. WriteRaw emits the key as-is,
        /// and Slice(1) gives the bare key bytes for comparison.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_DiscussCount() => new byte[1 + 12] { 172, 68, 105, 115, 99, 117, 115, 115, 67, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_DiscussUnreadedCount() => new byte[1 + 20] { 180, 68, 105, 115, 99, 117, 115, 115, 85, 110, 114, 101, 97, 100, 101, 100, 67, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_ViewsCount() => new byte[1 + 10] { 170, 86, 105, 101, 119, 115, 67, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_Reactions() => new byte[1 + 9] { 169, 82, 101, 97, 99, 116, 105, 111, 110, 115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventStatsViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of four must match the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_DiscussCount());
            writer.Write(value.DiscussCount);
            writer.WriteRaw(GetSpan_DiscussUnreadedCount());
            writer.Write(value.DiscussUnreadedCount);
            writer.WriteRaw(GetSpan_ViewsCount());
            writer.Write(value.ViewsCount);
            writer.WriteRaw(GetSpan_Reactions());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel>().Serialize(ref writer, value.Reactions, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventStatsViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // A counter whose key is missing stays 0, and a missing Reactions key leaves null.
            int __DiscussCount__ = default;

            int __DiscussUnreadedCount__ = default;

            int __ViewsCount__ = default;

            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel __Reactions__ = default;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                // The four key lengths are 12, 20, 10 and 9, so each length leads to a single
                // candidate. Every key is longer than eight bytes, so each case compares the full
                // bytes and does not use a GetKey number.
                switch (stringKey.Length)
                {
                    default:
                        ENTRY_NORMAL:
                        reader.Skip();
                        continue;
                    case 12:
                        // Suppose a different twelve-byte key arrives. It reaches this case, fails
                        // SequenceEqual, jumps to ENTRY_NORMAL, and its value is skipped, so
                        // DiscussCount stays 0.
                        if (!GetSpan_DiscussCount().Slice(1).SequenceEqual(stringKey)) goto ENTRY_NORMAL;
                        __DiscussCount__ = reader.ReadInt32();
                        break;
                    case 20:
                        if (!GetSpan_DiscussUnreadedCount().Slice(1).SequenceEqual(stringKey)) goto ENTRY_NORMAL;
                        __DiscussUnreadedCount__ = reader.ReadInt32();
                        break;
                    case 10:
                        if (!GetSpan_ViewsCount().Slice(1).SequenceEqual(stringKey)) goto ENTRY_NORMAL;
                        __ViewsCount__ = reader.ReadInt32();
                        break;
                    case 9:
                        if (!GetSpan_Reactions().Slice(1).SequenceEqual(stringKey)) goto ENTRY_NORMAL;
                        __Reactions__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel>().Deserialize(ref reader, options);
                        break;
                }
            }

            // The values are passed by position in the order DiscussCount, DiscussUnreadedCount,
            // ViewsCount, Reactions, which must match the model's constructor.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventStatsViewModel(__DiscussCount__, __DiscussUnreadedCount__, __ViewsCount__, __Reactions__);
            reader.Depth--;
            return ____result;
        }
    }
}
