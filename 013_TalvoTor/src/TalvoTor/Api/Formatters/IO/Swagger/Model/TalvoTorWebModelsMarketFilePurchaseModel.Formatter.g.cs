#pragma warning disable CS8618
#nullable enable

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketFilePurchaseModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketFilePurchaseModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Name() => new byte[5] { 164, 78, 97, 109, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Link() => new byte[5] { 164, 76, 105, 110, 107 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Link2() => new byte[6] { 165, 76, 105, 110, 107, 50 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Size() => new byte[5] { 164, 83, 105, 122, 101 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketFilePurchaseModel? value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Link());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Link, options);
            writer.WriteRaw(GetSpan_Link2());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Link2, options);
            writer.WriteRaw(GetSpan_Size());
            writer.Write(value.Size);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketFilePurchaseModel? Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __Name__ = default;
            string __Link__ = default;
            string __Link2__ = default;
            long __Size__ = default;
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        ENTRY:
                        reader.Skip();
                        continue;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1702521171UL:
                                __Size__ = reader.ReadInt64();
                                continue;
                            case 1802398028UL:
                                __Link__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto ENTRY;
                        }

                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 216550762828UL) goto ENTRY;
                        __Link2__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketFilePurchaseModel(__Name__, __Link__, __Link2__, __Size__);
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
