/*
 * Converts a donate sticker result, which holds one string, to and from a MessagePack map with a
 * single pair. Deserialize ignores any other keys and returns null for a nil input.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using MessagePack;

    public sealed class TalvoTorWebModelsWmDonateCreateStickerResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateStickerResult>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_StickerUrl() { return new byte[] { 170, 83, 116, 105, 99, 107, 101, 114, 85, 114, 108 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateStickerResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The map always declares one pair, even when StickerUrl is null; in that case the
            // string formatter writes the null as the value.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_StickerUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StickerUrl, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateStickerResult Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep checks nesting against the options' security limit, and the reader.Depth--
            // below undoes it.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            string __StickerUrl__ = null;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 10:
                        // Case 10 matches a key whose 11-byte span array loses its header byte to
                        // Slice(1), leaving the 10 bytes read from the stream.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_StickerUrl().Slice(1)))
                        {
                            __StickerUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Keys other than this one are skipped along with their values. If none matches,
                // StickerUrl stays null.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateStickerResult(__StickerUrl__);
            reader.Depth--;
            return ____result;
        }
    }
}
