/*
 * Maps the quick-initiate request model to and from a six-entry MessagePack map that is keyed by
 * property names. Serialize writes the keys in a fixed order. The two integer ids are written
 * directly, while the strings, the decimal amount and the nested security-data object are handed
 * to formatters obtained from the options' resolver. Deserialize accepts entries in any order,
 * recognises keys by length and bytes, skips unknown ones, and constructs the model after the
 * whole map is read.
 */
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

#pragma warning disable SA1129 // Do not use default value type constructor
#pragma warning disable SA1309 // Field names should not begin with underscore
#pragma warning disable SA1312 // Variable names should begin with lower-case letter
#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexInitiateQuickModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiateQuickModel>
    {
        /// <summary>
        /// Each key span holds a one-byte MessagePack string header followed by the key bytes.
        /// Serialize writes the span whole, and Deserialize compares from the second byte on.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[1 + 9] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_FromPurseSystemId() => new byte[1 + 17] { 177, 70, 114, 111, 109, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_ToPurseSystemId() => new byte[1 + 15] { 175, 84, 111, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_ToPurse() => new byte[1 + 7] { 167, 84, 111, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_FromAmount() => new byte[1 + 10] { 170, 70, 114, 111, 109, 65, 109, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[1 + 12] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };
        /// <summary>
        /// Null becomes nil. Any other model becomes a map whose header count of six must agree
        /// with the key/value pairs written below.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiateQuickModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_FromPurseSystemId());
            // The int ids are written by the writer itself rather than through a resolver
            // formatter.
            writer.Write(value.FromPurseSystemId);
            writer.WriteRaw(GetSpan_ToPurseSystemId());
            writer.Write(value.ToPurseSystemId);
            writer.WriteRaw(GetSpan_ToPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
            writer.WriteRaw(GetSpan_FromAmount());
            // The amount goes through the resolver's decimal formatter, so its wire form depends
            // on that formatter and not on the writer.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.FromAmount, options);
            writer.WriteRaw(GetSpan_SecurityData());
            // The nested security-data object is written by the formatter the resolver holds for
            // its type, inside this map's entry.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiateQuickModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth and enforces the configured limit; the Depth-- near the end
            // restores the depth after a successful read.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Missing keys leave null strings, zero ids, a zero amount and null security data. A
            // repeated key keeps its last value.
            var __FromPurse__ = default(string);
            var __FromPurseSystemId__ = default(int);
            var __ToPurseSystemId__ = default(int);
            var __ToPurse__ = default(string);
            var __FromAmount__ = default(decimal);
            var __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // Each known key here has a distinct length, so a length match is followed by
                // exactly one comparison.
                switch (stringKey.Length)
                {
                    default:
                    // Any key that is unknown or fails its comparison has its value skipped, and
                    // the loop moves on.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // The seven-byte key fits in one GetKey number, so a single comparison
                        // covers it, and its value is read in place instead of through a label.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 28555908079447892UL) goto FAIL;
                        __ToPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        // Longer keys are checked byte by byte against the stored span with its
                        // header byte sliced off.
                        if (!stringKey.SequenceEqual(GetSpan_FromPurse().Slice(1))) goto FAIL;
                        goto L_FromPurse;
                    case 10:
                        if (!stringKey.SequenceEqual(GetSpan_FromAmount().Slice(1))) goto FAIL;
                        goto L_FromAmount;
                    case 12:
                        if (!stringKey.SequenceEqual(GetSpan_SecurityData().Slice(1))) goto FAIL;
                        goto L_SecurityData;
                    case 15:
                        if (!stringKey.SequenceEqual(GetSpan_ToPurseSystemId().Slice(1))) goto FAIL;
                        goto L_ToPurseSystemId;
                    case 17:
                        if (!stringKey.SequenceEqual(GetSpan_FromPurseSystemId().Slice(1))) goto FAIL;
                        goto L_FromPurseSystemId;
                }

            // Reached only by goto after a key match; each label reads one value and continues
            // with the next entry.
            L_FromPurse:
                __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
            L_FromPurseSystemId:
                __FromPurseSystemId__ = reader.ReadInt32();
                continue;
            L_ToPurseSystemId:
                __ToPurseSystemId__ = reader.ReadInt32();
                continue;
            L_FromAmount:
                __FromAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                continue;
            L_SecurityData:
                __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                continue;
            }

            // Built only after every entry is consumed, so fields can arrive in any order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiateQuickModel(__FromPurse__, __FromPurseSystemId__, __ToPurseSystemId__, __ToPurse__, __FromAmount__, __SecurityData__);
            reader.Depth--;
            return ____result;
        }
    }
}
