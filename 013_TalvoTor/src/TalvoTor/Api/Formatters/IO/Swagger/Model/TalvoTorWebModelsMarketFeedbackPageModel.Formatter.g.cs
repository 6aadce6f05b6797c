#pragma warning disable CS8618
#nullable enable

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketFeedbackPageModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackPageModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Count() => new byte[6] { 165, 67, 111, 117, 110, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Pages() => new byte[6] { 165, 80, 97, 103, 101, 115 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Rows() => new byte[5] { 164, 82, 111, 119, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackPageModel? value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_Pages());
            writer.Write(value.Pages);
            writer.WriteRaw(GetSpan_Rows());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackRowModel>?>().Serialize(ref writer, value.Rows, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackPageModel? Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            int __Count__ = default;
            int __Pages__ = default;
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackRowModel>? __Rows__ = default;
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
                            case 495622512976UL:
                                __Pages__ = reader.ReadInt32();
                                continue;
                            case 500069396291UL:
                                __Count__ = reader.ReadInt32();
                                continue;
                            default:
                                goto ENTRY;
                        }

                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1937207122UL) goto ENTRY;
                        __Rows__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackRowModel>?>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketFeedbackPageModel(__Count__, __Pages__, __Rows__);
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
