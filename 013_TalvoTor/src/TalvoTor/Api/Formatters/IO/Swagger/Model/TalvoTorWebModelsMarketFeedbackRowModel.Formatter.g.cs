#pragma warning disable CS8618
#nullable enable

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketFeedbackRowModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackRowModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_RowNo() => new byte[6] { 165, 82, 111, 119, 78, 111 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Type() => new byte[5] { 164, 84, 121, 112, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Date() => new byte[5] { 164, 68, 97, 116, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Text() => new byte[5] { 164, 84, 101, 120, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_SellerComment() => new byte[14] { 173, 83, 101, 108, 108, 101, 114, 67, 111, 109, 109, 101, 110, 116 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackRowModel? value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_RowNo());
            writer.Write(value.RowNo);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Date());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Serialize(ref writer, value.Date, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_SellerComment());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SellerComment, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackRowModel? Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            int __RowNo__ = default;
            string __Type__ = default;
            global::System.DateTime? __Date__ = default;
            string __Text__ = default;
            string __SellerComment__ = default;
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
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 478057819986UL) goto ENTRY;
                        __RowNo__ = reader.ReadInt32();
                        continue;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701869908UL:
                                __Type__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1702125892UL:
                                __Date__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Deserialize(ref reader, options);
                                continue;
                            case 1954047316UL:
                                __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto ENTRY;
                        }

                    case 13:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackRowModelFormatter.GetSpan_SellerComment().Slice(1))) goto ENTRY;
                        __SellerComment__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackRowModel(__RowNo__, __Type__, __Date__, __Text__, __SellerComment__);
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
