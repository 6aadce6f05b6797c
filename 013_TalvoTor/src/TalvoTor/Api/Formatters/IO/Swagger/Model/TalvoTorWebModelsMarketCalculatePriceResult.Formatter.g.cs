#pragma warning disable CS8618
#nullable enable

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketCalculatePriceResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceResult>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Price() => new byte[6] { 165, 80, 114, 105, 99, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[7] { 166, 65, 109, 111, 117, 110, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Commission() => new byte[11] { 170, 67, 111, 109, 109, 105, 115, 115, 105, 111, 110 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Count() => new byte[6] { 165, 67, 111, 117, 110, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() => new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceResult? value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Commission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Commission, options);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceResult? Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            decimal __Price__ = default;
            decimal __Amount__ = default;
            decimal __Commission__ = default;
            int __Count__ = default;
            string __Currency__ = default;
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        ENTRY:
                        reader.Skip();
                        continue;
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435459551824UL:
                                __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 500069396291UL:
                                __Count__ = reader.ReadInt32();
                                continue;
                            default:
                                goto ENTRY;
                        }

                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) goto ENTRY;
                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceResultFormatter.GetSpan_Commission().Slice(1))) goto ENTRY;
                        __Commission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8746956283274491203UL) goto ENTRY;
                        __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceResult(__Price__, __Amount__, __Commission__, __Count__, __Currency__);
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
