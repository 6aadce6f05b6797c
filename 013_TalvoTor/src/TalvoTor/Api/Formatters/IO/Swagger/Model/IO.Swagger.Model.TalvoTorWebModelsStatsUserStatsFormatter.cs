/*
 * Converts user stats to a three-entry MessagePack map keyed by property name, and back. The
 * credit-level enum goes through the resolver's formatter, while the two integers BL and TL are
 * written directly. Deserialize reads keys in any order. It confirms the long key byte for byte
 * and tells the two 2-byte keys apart by their packed key value. It skips unknown entries and then
 * calls the model constructor, whose parameter order differs from the map order.
 */
using System;
using System.Buffers;
using System.Linq;
using MessagePack;
using System.Runtime.CompilerServices;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Linq;

    /// <summary>
    /// TalvoTorWebModelsStatsUserStatsFormatter.
    /// </summary>
    public sealed class TalvoTorWebModelsStatsUserStatsFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsStatsUserStats>
    {
        /// <summary>
        /// Each span holds a one-byte prefix plus the key bytes. Deserialize compares only the
        /// bytes after Slice(1).
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_CreditLevel() {
            return new byte[] { 171, 67, 114, 101, 100, 105, 116, 76, 101, 118, 101, 108 };
        }

        private static ReadOnlySpan<byte> GetSpan_BL() {
            return new byte[] { 162, 66, 76 };
        }

        private static ReadOnlySpan<byte> GetSpan_TL() {
            return new byte[] { 162, 84, 76 };
        }

        /// <summary>
        /// Serialize.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsStatsUserStats value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            // The count 3 must match the pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_CreditLevel());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsStatsUserStats.CreditLevelEnum>().Serialize(ref writer, value.CreditLevel, options);
            writer.WriteRaw(GetSpan_BL());
            // The integers are written directly and read back with ReadInt32, which fails for
            // values outside the Int32 range.
            writer.Write(value.BL);
            writer.WriteRaw(GetSpan_TL());
            writer.Write(value.TL);
        }

        /// <summary>
        /// Deserialize.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsStatsUserStats Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep is undone by Depth-- before returning.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var tmp0 = default(global::IO.Swagger.Model.TalvoTorWebModelsStatsUserStats.CreditLevelEnum);
            var tmp1 = default(global::System.Int32);
            var tmp2 = default(global::System.Int32);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // A length of 11 leads to CreditLevel. A length of 2 leads to the shared branch
                // for BL and TL.
                switch (stringKey.Length)
                {
                    default:
                        goto ERROR;
                    case 11:
                        goto LABEL_CreditLevel;
                    case 2:
                        goto LABEL_BL_TL;
                }

                // Skip consumes the value of any unmatched key.
                ERROR:
                reader.Skip();
                continue;
                // An 11-byte key must match the stored bytes exactly.
                LABEL_CreditLevel: // CreditLevel
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CreditLevel().Slice(1))) goto ERROR;

                tmp0 = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsStatsUserStats.CreditLevelEnum>().Deserialize(ref reader, options);
                continue;
                // A 2-byte key fits in one GetKey value, so the switch fully identifies BL or TL,
                // and any other 2-byte key is skipped.
                LABEL_BL_TL: // BL, TL
                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                {
                    default:
                        goto ERROR;
                    case 19522UL:
                        goto LABEL_BL;
                    case 19540UL:
                        goto LABEL_TL;
                }

                LABEL_BL: // BL
                tmp1 = reader.ReadInt32();
                continue;
                LABEL_TL: // TL
                tmp2 = reader.ReadInt32();
                continue;
            }

            // The constructor takes BL, TL, then CreditLevel (tmp1, tmp2, tmp0), not the order in
            // which keys are declared or written.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsStatsUserStats(tmp1, tmp2, tmp0);
            reader.Depth--;
            return ____result;
        }
    }
}
