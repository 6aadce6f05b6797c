#pragma warning disable CS8618
#nullable enable

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketDiscountModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_GoodId() => new byte[7] { 166, 71, 111, 111, 100, 73, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() => new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Discount() => new byte[9] { 168, 68, 105, 115, 99, 111, 117, 110, 116 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountModel? value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_GoodId());
            writer.Write(value.GoodId);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_Discount());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketUserDiscountInfoModel>().Serialize(ref writer, value.Discount, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountModel? Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            int __GoodId__ = default;
            string __Currency__ = default;
            global::IO.Swagger.Model.TalvoTorWebModelsMarketUserDiscountInfoModel __Discount__ = default;
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        ENTRY:
                        reader.Skip();
                        continue;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 110266380414791UL) goto ENTRY;
                        __GoodId__ = reader.ReadInt32();
                        continue;
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8389772277108140356UL:
                                __Discount__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketUserDiscountInfoModel>().Deserialize(ref reader, options);
                                continue;
                            case 8746956283274491203UL:
                                __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto ENTRY;
                        }
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountModel(__GoodId__, __Currency__, __Discount__);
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
