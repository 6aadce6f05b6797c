/*
 * Converts the price model to and from a two-entry MessagePack map of a currency string and a
 * decimal price. Serialize writes each pre-encoded key raw and then its value. Deserialize matches
 * keys by length and content into locals and passes them to the constructor. Unknown keys are
 * skipped.
 */
#pragma warning disable 1591
#pragma warning disable 168

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketGoodPriceModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPriceModel>
    {

        /// <summary>
        /// Each span is a header byte plus the key text, emitted whole by WriteRaw.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[] {168, 67, 117, 114, 114, 101, 110, 99, 121}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Price() { return new byte[] {165, 80, 114, 105, 99, 101}; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPriceModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must match the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_Price());
            // The decimal goes through the resolver's decimal formatter, so the wire form depends
            // on that formatter. Reading it back needs a resolver with a matching decimal
            // formatter.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPriceModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // With no entries, the result has a null currency and a zero price.
            var length = reader.ReadMapHeader();
            var __Currency__ = default(string);
            var __Price__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The two keys have different lengths, so each case checks one candidate.
                switch (stringKey.Length)
                {
                    default:
                    // Skip discards the value of any unrecognised key so the reader stays aligned.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        // An eight-byte key fits entirely in the single integer GetKey returns, so
                        // one comparison covers the whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8746956283274491203UL) goto FAIL;
                        goto FORMAT_0;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435459551824UL) goto FAIL;
                        goto FORMAT_1;
                }

                FORMAT_0:
                __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_1:
                __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                continue;
            }

            // Arguments follow the constructor's parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPriceModel(__Currency__, __Price__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 1591
