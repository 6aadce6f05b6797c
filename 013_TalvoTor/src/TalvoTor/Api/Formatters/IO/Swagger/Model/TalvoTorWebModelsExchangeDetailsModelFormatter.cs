/*
 * Converts an exchange details model to and from a MessagePack map keyed by property name.
 * Serialize writes a fixed 7-entry map and copies a pre-encoded key span before each value;
 * strings and decimals go through the options' resolver, and the two rate doubles are written
 * directly. Deserialize accepts the entries in any order, matches keys by length and then by
 * packed byte chunks or a full byte compare, skips unknown values, and builds the model once
 * through its constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsExchangeDetailsModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsExchangeDetailsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsExchangeDetailsModel>
    {
        #region UTF8 binaries

        /// <summary>
        /// Each span is a key as it is written to the stream. The three longest are also compared
        /// in Deserialize with their first byte sliced off, so renaming a key means changing both
        /// places.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_ToPurse() => new byte[8] { 167, 84, 111, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[10] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[7] { 166, 65, 109, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_AmountToReceive() => new byte[16] { 175, 65, 109, 111, 117, 110, 116, 84, 111, 82, 101, 99, 101, 105, 118, 101 };

        private static ReadOnlySpan<byte> GetSpan_DirectRates() => new byte[12] { 171, 68, 105, 114, 101, 99, 116, 82, 97, 116, 101, 115 };

        private static ReadOnlySpan<byte> GetSpan_InverseRates() => new byte[13] { 172, 73, 110, 118, 101, 114, 115, 101, 82, 97, 116, 101, 115 };

        private static ReadOnlySpan<byte> GetSpan_Comission() => new byte[10] { 169, 67, 111, 109, 105, 115, 115, 105, 111, 110 };

        #endregion

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsExchangeDetailsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // 7 equals the number of pairs written below, so the header and the pairs must change
            // together or readers will misread the map.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_ToPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_AmountToReceive());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountToReceive, options);
            writer.WriteRaw(GetSpan_DirectRates());
            // The rates are doubles written directly and read back with ReadDouble, while the
            // money amounts go through the resolver's decimal formatter on both sides.
            writer.Write(value.DirectRates);
            writer.WriteRaw(GetSpan_InverseRates());
            writer.Write(value.InverseRates);
            writer.WriteRaw(GetSpan_Comission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comission, options);
        }

        /// <summary>
        /// Returns null for a nil token. Any member missing from the map keeps its default, so an
        /// empty map gives null purses and zero amounts, rates and commission.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsExchangeDetailsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the nesting depth and fails past the limit set in the options; the
            // Depth decrement after the constructor restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int readSize = reader.ReadMapHeader();

            string toPurse__ = default(string);
            string fromPurse__ = default(string);
            decimal amount__ = default(decimal);
            decimal amountToReceive__ = default(decimal);
            double directRates__ = default(double);
            double inverseRates__ = default(double);
            decimal comission__ = default(decimal);

            // Each pass reads one key. A match ends in continue, which moves to the next entry;
            // any break leads to reader.Skip, which consumes the unknown value. A repeated key
            // overwrites the earlier value.
            for (int i = 0; i < readSize; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28555908079447892UL)
                        {
                            toPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // Nine-byte keys are matched on a packed eight-byte chunk first. GetKey has
                    // then advanced stringKey to the single remaining byte, which each case checks
                    // directly.
                    case 9:
                        ulong highKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (highKey)
                        {
                            case 8028074750291832643UL:
                                if (stringKey[0] == 110)
                                {
                                    comission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                            case 8318840450000581190UL:
                                if (stringKey[0] == 101)
                                {
                                    fromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                        }

                        break;
                    // Lengths 11, 12 and 15 each have a single candidate, so the key is compared
                    // byte for byte against its stored span minus the leading header byte.
                    case 11:
                        if (stringKey.SequenceEqual(GetSpan_DirectRates().Slice(1)))
                        {
                            directRates__ = reader.ReadDouble();
                            continue;
                        }

                        break;
                    case 12:
                        if (stringKey.SequenceEqual(GetSpan_InverseRates().Slice(1)))
                        {
                            inverseRates__ = reader.ReadDouble();
                            continue;
                        }

                        break;
                    case 15:
                        if (stringKey.SequenceEqual(GetSpan_AmountToReceive().Slice(1)))
                        {
                            amountToReceive__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                reader.Skip();
            }

            // The arguments follow the constructor's order, which here matches the wire order; a
            // change to the constructor's signature must be mirrored in this list.
            var result = new global::IO.Swagger.Model.TalvoTorWebModelsExchangeDetailsModel(toPurse__, fromPurse__, amount__, amountToReceive__, directRates__, inverseRates__, comission__);
            reader.Depth--;
            return result;
        }
    }
}
