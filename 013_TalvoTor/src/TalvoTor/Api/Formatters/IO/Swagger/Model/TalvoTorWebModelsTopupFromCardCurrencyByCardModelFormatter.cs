/*
 * Converts the currency-by-card model, a string, a list of nullable ints and two decimal amounts,
 * to and from a MessagePack map keyed by member name. Serialize writes a fixed four-entry map,
 * each prebuilt key followed by a value from the resolver's formatter. Deserialize reads the
 * announced entries and groups keys by length. It tells keys apart by packed chunks, checks any
 * leftover byte directly, skips anything unmatched and builds the model from the collected values.
 * Absent keys give null or zero.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Internal;
using System;
using System.Collections.Generic;
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardCurrencyByCardModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCurrencyByCardModel>
    {
        /// <summary>
        /// Header byte followed by key bytes, written by WriteRaw and not re-encoded per call.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_CardCurrency() => new byte[] { (byte)172, (byte)67, (byte)97, (byte)114, (byte)100, (byte)67, (byte)117, (byte)114, (byte)114, (byte)101, (byte)110, (byte)99, (byte)121 };
        static ReadOnlySpan<byte> GetSpan_WmCurrencies() => new byte[] { (byte)172, (byte)87, (byte)109, (byte)67, (byte)117, (byte)114, (byte)114, (byte)101, (byte)110, (byte)99, (byte)105, (byte)101, (byte)115 };
        static ReadOnlySpan<byte> GetSpan_MinAmount() => new byte[] { (byte)169, (byte)77, (byte)105, (byte)110, (byte)65, (byte)109, (byte)111, (byte)117, (byte)110, (byte)116 };
        static ReadOnlySpan<byte> GetSpan_MaxAmount() => new byte[] { (byte)169, (byte)77, (byte)97, (byte)120, (byte)65, (byte)109, (byte)111, (byte)117, (byte)110, (byte)116 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCurrencyByCardModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Four pairs follow; the count and the writes must change together.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_CardCurrency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CardCurrency, options);
            writer.WriteRaw(GetSpan_WmCurrencies());
            // The element type is int?, so individual list entries may be nil on the wire and come
            // back as null.
            formatterResolver.GetFormatterWithVerify<List<int?>>().Serialize(ref writer, value.WmCurrencies, options);
            writer.WriteRaw(GetSpan_MinAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinAmount, options);
            writer.WriteRaw(GetSpan_MaxAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxAmount, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCurrencyByCardModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts this object toward the nesting limit; the decrement before the return
            // releases it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string cardCurrency;
            List<int?> wmCurrencies;
            decimal minAmount;
            decimal maxAmount;

            cardCurrency = default(string);
            // Stays null when the key is missing, which is distinct from an empty list.
            wmCurrencies = default(List<int?>);
            minAmount = default(decimal);
            maxAmount = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 12:
                        // Both twelve-byte keys are split by their first chunk and then confirmed
                        // by the second GetKey over the rest of the span. The first chunk here
                        // matches the id key in the limit formatter, so only the second check
                        // separates those two names.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7954890152739040599UL:
                                if (AutomataKeyGen.GetKey(ref stringKey) != 1936025955UL)
                                {
                                    goto FAIL;
                                }

                                // The list is read in one call through the resolver's formatter
                                // for the nullable-int list type.
                                wmCurrencies = formatterResolver.GetFormatterWithVerify<List<int?>>().Deserialize(ref reader, options);
                                continue;
                            case 8246782799977275715UL:
                                if (AutomataKeyGen.GetKey(ref stringKey) != 2036559461UL)
                                {
                                    goto FAIL;
                                }

                                cardCurrency = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 9:
                        // After GetKey consumes the leading chunk of a nine-byte key, one byte
                        // remains; both amount keys require the same value there, checked through
                        // stringKey[0].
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

            // The values are passed positionally to the constructor, so the argument order must
            // follow its parameter list.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCurrencyByCardModel(cardCurrency, wmCurrencies, minAmount, maxAmount);
            reader.Depth--;
            return ____result;
        }
    }
}
