/*
 * Converts a folder model, an item plus a list of content entries, to and from a two-entry
 * MessagePack map. Both values are handled by formatters fetched from the resolver, so the nested
 * item is encoded by whichever item formatter the resolver supplies, and this class depends on
 * neither value's layout. Reading takes keys in any order, skips unknown ones, and passes both
 * values to the model's constructor, with null for any value that is absent.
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
    /// Formatter for <see cref="TalvoTorWebModelsWmFilesFolderModel"/>.
    /// </summary>
    public sealed class TalvoTorWebModelsWmFilesFolderModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmFilesFolderModel>
    {
        private static System.ReadOnlySpan<byte> GetSpan_Item() => new byte[] { 164, 73, 116, 101, 109 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Content() => new byte[] { 167, 67, 111, 110, 116, 101, 110, 116 };

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmFilesFolderModel value, MessagePackSerializerOptions options)
        {
            // A null folder is written as nil and read back as null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            
            // The header count of two must equal the number of key/value pairs written below, or
            // readers lose their place in the stream.
            writer.WriteMapHeader(2);
            
            writer.WriteRaw(GetSpan_Item());
            formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmFilesFolderItemModel>().Serialize(ref writer, value.Item, options);
            
            writer.WriteRaw(GetSpan_Content());
            formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsWmFilesFolderContentModel>>().Serialize(ref writer, value.Content, options);
        }

        public TalvoTorWebModelsWmFilesFolderModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit. The nested item and content
            // formatters step the depth again as they descend, and Depth-- below restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            TalvoTorWebModelsWmFilesFolderItemModel __Item__ = default;
            List<TalvoTorWebModelsWmFilesFolderContentModel> __Content__ = default;
            
            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only four- and seven-byte keys can match. Each length has one candidate, checked
                // against a packed numeric key, and every other key falls through to Skip.
                switch (stringKey.Length)
                {
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1835365449ul)
                        {
                            __Item__ = formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmFilesFolderItemModel>().Deserialize(ref reader, options);
                            // continue avoids the Skip below, because the item formatter has
                            // already consumed the value.
                            continue;
                        }

                        break;
                    
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32772479322582851ul)
                        {
                            __Content__ = formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsWmFilesFolderContentModel>>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                }

                // An unmatched key's value is skipped whole so the next iteration starts on a key.
                reader.Skip();
            }

            // If a key is repeated, its later value replaced the earlier one; if a key is absent,
            // null is passed for it here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFolderModel(__Item__, __Content__);
            reader.Depth--;
            return ____result;
        }
    }
}
