/*
 * Converts a preview item, a type enum plus a string-to-string URL dictionary, to and from a
 * two-entry MessagePack map. Both values go through resolver formatters when written and read.
 * Reading accepts the keys in any order. Because both keys share one length, the reader first
 * rejects other lengths and then picks by packed key, with a fixed enum member as the fallback
 * when the type key is missing.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for <see cref="TalvoTorWebModelsWmFilesPreviewItemModel"/>.
    /// </summary>
    public sealed class TalvoTorWebModelsWmFilesPreviewItemModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmFilesPreviewItemModel>
    {
        private static System.ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Urls() => new byte[] { 164, 85, 114, 108, 115 };

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmFilesPreviewItemModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                // A null model is written as nil and read back as null.
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            
            // Two pairs follow, in a fixed order; the count must stay in step with the writes.
            writer.WriteMapHeader(2);
            
            writer.WriteRaw(GetSpan_Type());
            // The enum goes through whatever enum formatter the resolver provides, so its wire
            // form depends on that formatter rather than on this class.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel.TypeEnum>().Serialize(ref writer, value.Type, options);
            
            writer.WriteRaw(GetSpan_Urls());
            formatterResolver.GetFormatterWithVerify<Dictionary<string, string>>().Serialize(ref writer, value.Urls, options);
        }

        public TalvoTorWebModelsWmFilesPreviewItemModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Type starts at NUMBER_0 rather than at default, so a payload without the type key
            // yields that member; Urls stays null if its key is missing.
            global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel.TypeEnum __Type__ = global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel.TypeEnum.NUMBER_0;
            Dictionary<string, string> __Urls__ = default;
            
            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Both known keys are four bytes long, so a key of any other length is skipped at
                // once without computing a packed key.
                if (stringKey.Length != 4)
                {
                    reader.Skip();
                    continue;
                }

                var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                // The packed key selects Type, selects Urls, or leads to a Skip; a repeated key
                // overwrites its earlier value.
                if (key != 1701869908ul)
                {
                    if (key != 1936486997ul)
                    {
                        reader.Skip();
                        continue;
                    }

                    __Urls__ = formatterResolver.GetFormatterWithVerify<Dictionary<string, string>>().Deserialize(ref reader, options);
                    continue;
                }

                // The type value is read here, and the loop then moves straight to the next key.
                __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel.TypeEnum>().Deserialize(ref reader, options);
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel(__Type__, __Urls__);
            // This restores the depth raised by DepthStep before the model is returned.
            reader.Depth--;
            return ____result;
        }
    }
}
