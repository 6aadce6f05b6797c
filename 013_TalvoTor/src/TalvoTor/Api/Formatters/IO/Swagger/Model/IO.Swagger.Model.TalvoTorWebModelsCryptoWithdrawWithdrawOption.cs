/*
 * Converts the withdraw option model, eight properties, to and from a MessagePack map keyed by
 * property name, with nil standing for a null object. Serialize writes the eight entries in a
 * fixed order, sending the ints straight to the writer and the decimals through the resolver's
 * formatter. Deserialize reads entries in any order. Because several keys share a byte length, it
 * groups them by length and tells them apart with packed-key constants, sometimes in two steps. It
 * skips anything unmatched before calling the model's constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawWithdrawOptionFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOption>
    {
        /// <summary>
        /// Each span starts with a string header byte. WriteRaw emits it as is, and Slice(1)
        /// removes it for byte comparison.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_WithdrawType() { return new byte[] { 172, 87, 105, 116, 104, 100, 114, 97, 119, 84, 121, 112, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_MinFee() { return new byte[] { 166, 77, 105, 110, 70, 101, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_MaxFee() { return new byte[] { 166, 77, 97, 120, 70, 101, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_RecommendedFee() { return new byte[] { 174, 82, 101, 99, 111, 109, 109, 101, 110, 100, 101, 100, 70, 101, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_MinDelayMinutes() { return new byte[] { 175, 77, 105, 110, 68, 101, 108, 97, 121, 77, 105, 110, 117, 116, 101, 115 }; }
        private static ReadOnlySpan<byte> GetSpan_MaxDelayMinutes() { return new byte[] { 175, 77, 97, 120, 68, 101, 108, 97, 121, 77, 105, 110, 117, 116, 101, 115 }; }
        private static ReadOnlySpan<byte> GetSpan_MinAmount() { return new byte[] { 169, 77, 105, 110, 65, 109, 111, 117, 110, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_MaxAmount() { return new byte[] { 169, 77, 97, 120, 65, 109, 111, 117, 110, 116 }; }

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOption value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Eight pairs follow, and this count has to stay equal to the writes below.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_WithdrawType());
            writer.Write(value.WithdrawType);
            writer.WriteRaw(GetSpan_MinFee());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinFee, options);
            writer.WriteRaw(GetSpan_MaxFee());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxFee, options);
            writer.WriteRaw(GetSpan_RecommendedFee());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.RecommendedFee, options);
            writer.WriteRaw(GetSpan_MinDelayMinutes());
            // Both delay values are ints, written directly and read back with ReadInt32.
            writer.Write(value.MinDelayMinutes);
            writer.WriteRaw(GetSpan_MaxDelayMinutes());
            writer.Write(value.MaxDelayMinutes);
            writer.WriteRaw(GetSpan_MinAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinAmount, options);
            writer.WriteRaw(GetSpan_MaxAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxAmount, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOption Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Adds one level to the reader's depth under the security limit, and the Depth-- at
            // the end reverses it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Any property missing from the map is left at 0, since all eight are int or decimal.
            int __WithdrawType__ = default(int);
            decimal __MinFee__ = default(decimal);
            decimal __MaxFee__ = default(decimal);
            decimal __RecommendedFee__ = default(decimal);
            int __MinDelayMinutes__ = default(int);
            int __MaxDelayMinutes__ = default(int);
            decimal __MinAmount__ = default(decimal);
            decimal __MaxAmount__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 12:
                        // The twelve- and fourteen-byte keys each belong to a single property, so
                        // they are compared whole with the header byte dropped.
                        if (stringKey.SequenceEqual(GetSpan_WithdrawType().Slice(1)))
                        {
                            __WithdrawType__ = reader.ReadInt32();
                            continue;
                        }
                        break;

                    case 6:
                        {
                            // Both six-byte keys fit in one GetKey result, so it is computed once
                            // and compared with two constants. A key matching neither breaks out
                            // to Skip.
                            var feeKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (feeKey == 111485647743309UL)
                            {
                                __MinFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            }
                            if (feeKey == 111485648396621UL)
                            {
                                __MaxFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            }
                        }
                        break;

                    case 14:
                        if (stringKey.SequenceEqual(GetSpan_RecommendedFee().Slice(1)))
                        {
                            __RecommendedFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;

                    case 15:
                        {
                            // GetKey takes the span by ref and consumes the bytes it packs, so a
                            // fifteen-byte key needs two calls. The first call picks between the
                            // two delay fields, and the second, with the same constant in both
                            // branches, checks the remaining bytes.
                            var delayKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (delayKey == 8746391133525797197UL)
                            {
                                // If the leading part matches but the rest differs, control leaves
                                // the block at break and the value is skipped.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32481173182507341UL)
                                {
                                    __MinDelayMinutes__ = reader.ReadInt32();
                                    continue;
                                }
                            }
                            else if (delayKey == 8746391133526450509UL)
                            {
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32481173182507341UL)
                                {
                                    __MaxDelayMinutes__ = reader.ReadInt32();
                                    continue;
                                }
                            }
                        }
                        break;

                    case 9:
                        {
                            var amountKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            // For nine-byte keys the first number alone picks MinAmount or
                            // MaxAmount. GetKey leaves the final byte in the span, and
                            // stringKey[0] tests it against the same value for both fields.
                            if (amountKey == 7959390431487093069UL)
                            {
                                if (stringKey[0] == 116)
                                {
                                    __MinAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }
                            }
                            else if (amountKey == 7959390431487746381UL)
                            {
                                if (stringKey[0] == 116)
                                {
                                    __MaxAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }
                            }
                        }
                        break;
                }

                // Reached for unknown keys and for any partial match above, which keeps the reader
                // positioned on the next key.
                reader.Skip();
            }

            // The arguments are positional and listed in the same order as the writes above.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOption(__WithdrawType__, __MinFee__, __MaxFee__, __RecommendedFee__, __MinDelayMinutes__, __MaxDelayMinutes__, __MinAmount__, __MaxAmount__);
            reader.Depth--;
            return ____result;
        }
    }
}
