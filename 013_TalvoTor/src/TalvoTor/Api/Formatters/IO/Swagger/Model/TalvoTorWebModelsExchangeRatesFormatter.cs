/*
 * Converts exchange rate figures to and from a MessagePack map with four string keys. Serialize
 * writes both rates as doubles and both limits as decimals through the resolver. Deserialize
 * matches keys by length and then by content, leaves unmatched keys out, and passes the collected
 * values to the model's constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsExchangeRatesFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsExchangeRates>
    {
        private static ReadOnlySpan<byte> GetSpan_DirectRates() => new byte[] { 171, 68, 105, 114, 101, 99, 116, 82, 97, 116, 101, 115 };

        private static ReadOnlySpan<byte> GetSpan_InverseRates() => new byte[] { 172, 73, 110, 118, 101, 114, 115, 101, 82, 97, 116, 101, 115 };

        private static ReadOnlySpan<byte> GetSpan_MaxAmount() => new byte[] { 169, 77, 97, 120, 65, 109, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_MaxComiss() => new byte[] { 169, 77, 97, 120, 67, 111, 109, 105, 115, 115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsExchangeRates value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count of 4 must stay in step with the four key/value pairs written after
            // it.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_DirectRates());
            // Both rates go straight to the writer, and Deserialize reads them back with
            // ReadDouble.
            writer.Write(value.DirectRates);
            writer.WriteRaw(GetSpan_InverseRates());
            writer.Write(value.InverseRates);
            writer.WriteRaw(GetSpan_MaxAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxAmount, options);
            writer.WriteRaw(GetSpan_MaxComiss());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxComiss, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsExchangeRates Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A rate or limit that is missing from the map stays zero in the built model.
            var __DirectRates__ = default(double);
            var __InverseRates__ = default(double);
            var __MaxAmount__ = default(decimal);
            var __MaxComiss__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 11:
                        // Only one known key has this length, so a single byte comparison against
                        // the sliced pre-encoded key is enough.
                        if (!stringKey.SequenceEqual(GetSpan_DirectRates().Slice(1))) { goto FAIL; }

                        __DirectRates__ = reader.ReadDouble();
                        continue;
                    case 12:
                        if (!stringKey.SequenceEqual(GetSpan_InverseRates().Slice(1))) { goto FAIL; }

                        __InverseRates__ = reader.ReadDouble();
                        continue;
                    case 9:
                        // Both nine-byte keys land in this case; GetKey takes the span by ref and
                        // advances past the bytes it packed, so after it returns one byte remains
                        // to be checked.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7959390431487746381UL:
                                // The packed value only covers the leading bytes, so this check on
                                // the remaining byte confirms the whole key before its value is
                                // read; a mismatch skips the value.
                                if (stringKey[0] != 116) { goto FAIL; }

                                __MaxAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8316298511557091661UL:
                                if (stringKey[0] != 115) { goto FAIL; }

                                __MaxComiss__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }
                }
            }

            // Constructor arguments run direct rate, inverse rate, maximum amount and then maximum
            // commission, the same order as the locals.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsExchangeRates(__DirectRates__, __InverseRates__, __MaxAmount__, __MaxComiss__);
            reader.Depth--;
            return ____result;
        }
    }
}
