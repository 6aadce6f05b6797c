/*
 * Converts the preview model to and from a three-entry MessagePack map of a string Url and two
 * integers. Serialize writes each pre-encoded key raw and then its value. Deserialize matches keys
 * by length and content into locals and constructs the model from them. Keys it does not recognise
 * are skipped.
 */
#pragma warning disable 1591
#pragma warning disable 168

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketGoodPreviewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPreviewModel>
    {

        /// <summary>
        /// Each span is a header byte followed by the key text. WriteRaw copies all of it, and
        /// Deserialize's comparisons rely on the key reader having stripped that header.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[] {163, 85, 114, 108}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Width() { return new byte[] {165, 87, 105, 100, 116, 104}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Height() { return new byte[] {166, 72, 101, 105, 103, 104, 116}; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPreviewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must match the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_Width());
            // Width and Height use the writer's primitive overloads with no formatter lookup.
            // Deserialize reads each back with ReadInt32.
            writer.Write(value.Width);
            writer.WriteRaw(GetSpan_Height());
            writer.Write(value.Height);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPreviewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth goes up here and is restored right before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // Missing keys leave Url null and both sizes zero, and a duplicated key keeps its last
            // value.
            var length = reader.ReadMapHeader();
            var __Url__ = default(string);
            var __Width__ = default(int);
            var __Height__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The three keys have different lengths, so one numeric comparison per case
                // decides the match.
                switch (stringKey.Length)
                {
                    default:
                    // Skip consumes the value of an unknown key so the next iteration reads a key,
                    // not leftover value bytes.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL) goto FAIL;
                        goto FORMAT_0;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 448629336407UL) goto FAIL;
                        goto FORMAT_1;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 127991760381256UL) goto FAIL;
                        goto FORMAT_2;
                }

                FORMAT_0:
                __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_1:
                __Width__ = reader.ReadInt32();
                continue;
                FORMAT_2:
                __Height__ = reader.ReadInt32();
                continue;
            }

            // Arguments follow the constructor's parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPreviewModel(__Url__, __Width__, __Height__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 1591
