/*
 * Converts a discount info model to and from a MessagePack map keyed by property names, with two
 * decimal entries. Serialize writes the map header, then each prepared key span followed by its
 * value through the resolver's decimal formatter. Deserialize accepts the entries in any order,
 * dispatches on key length and key bytes, skips keys it does not know, and passes the collected
 * values to the model's constructor. A key missing from the input leaves its decimal at zero.
 */
#pragma warning disable CS8618
#nullable enable

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketDiscountInfoModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountInfoModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Percent() => new byte[8] { 167, 80, 101, 114, 99, 101, 110, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[7] { 166, 65, 109, 111, 117, 110, 116 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountInfoModel? value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            // The header count must equal the number of key/value pairs written below, or a reader
            // will misread the stream.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Percent());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Percent, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountInfoModel? Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the configured limit; the
            // decrement before returning balances it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            decimal __Percent__ = default;
            decimal __Amount__ = default;
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys are sorted first by byte length and then by GetKey's packed value.
                switch (stringKey.Length)
                {
                    default:
                        // Any key that matches no case lands here, and its value is skipped so the
                        // reader stays aligned on the next key.
                        ENTRY:
                        reader.Skip();
                        continue;
                    case 7:
                        // If a key appears twice, the later value overwrites the earlier one.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772479037629776UL) goto ENTRY;
                        __Percent__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) goto ENTRY;
                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountInfoModel(__Percent__, __Amount__);
            reader.Depth--;
            return ____result;
        }
    }

}
#pragma warning restore 219
#pragma warning restore 612
#pragma warning restore 618
#pragma warning restore 168
#pragma warning restore CS8618
#nullable restore
