/*
 * Converts the card-currency model, a string and two decimal amounts, to and from a MessagePack
 * map keyed by member name. Serialize writes a fixed three-entry map: each prebuilt key is
 * followed by its value, produced by the resolver's formatter. Deserialize reads as many entries
 * as the map header announces and matches each key first by byte length, then by packed key value.
 * It skips unknown entries with their values and builds the model through its constructor, so
 * absent members stay null or zero.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Internal;
using System;
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardCardCurrencyModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardCurrencyModel>
    {
        /// <summary>
        /// Each span is a one-byte string header followed by the key bytes, so WriteRaw emits a
        /// finished key without encoding it on every call.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Iso() => new byte[] { (byte)163, (byte)73, (byte)115, (byte)111 };
        static ReadOnlySpan<byte> GetSpan_MinAmount() => new byte[] { (byte)169, (byte)77, (byte)105, (byte)110, (byte)65, (byte)109, (byte)111, (byte)117, (byte)110, (byte)116 };
        static ReadOnlySpan<byte> GetSpan_MaxAmount() => new byte[] { (byte)169, (byte)77, (byte)97, (byte)120, (byte)65, (byte)109, (byte)111, (byte)117, (byte)110, (byte)116 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardCurrencyModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // This count must equal the key/value pairs written below, or a reader would treat
            // later data as keys.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Iso());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Iso, options);
            writer.WriteRaw(GetSpan_MinAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinAmount, options);
            writer.WriteRaw(GetSpan_MaxAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxAmount, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardCurrencyModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the configured limit is
            // passed; the decrement before the return must stay paired with it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string iso;
            decimal minAmount;
            decimal maxAmount;

            iso = default(string);
            minAmount = default(decimal);
            maxAmount = default(decimal);

            for (int i = 0; i < length; i++)
            {
                // Dispatching on length first means a key whose length has no case goes straight
                // to the default branch.
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Reached both for unknown lengths and for known lengths with different bytes;
                    // Skip discards the value so the next iteration starts on a key. A repeated
                    // key simply overwrites the earlier value.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 3:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 7304009UL) { goto FAIL; }

                        iso = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        // GetKey consumes a leading chunk of the span and returns it packed as a
                        // number, so the one byte left over is checked through stringKey[0]; both
                        // amount keys need that same last byte.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7959390431487093069UL:
                                if (stringKey[0] != 116)
                                {
                                    goto FAIL;
                                }
                                else
                                {
                                    minAmount = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }
                            case 7959390431487746381UL:
                                if (stringKey[0] != 116)
                                {
                                    goto FAIL;
                                }
                                else
                                {
                                    maxAmount = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }
                        }
                }
            }

            // Built once, after all entries are consumed, from whatever was read or the defaults.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardCurrencyModel(iso, minAmount, maxAmount);
            reader.Depth--;
            return ____result;
        }
    }
}
