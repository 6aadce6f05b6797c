/*
 * Converts a model holding one list of string ids to and from a single-entry MessagePack map.
 * Serialize writes the prebuilt key and then hands the list to the resolver's List<string>
 * formatter. Deserialize scans every map entry, keeps only the one whose key matches, and skips
 * the rest. It then builds the model from that list, or from null when no entry matched.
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
    /// Formatter for <see cref="TalvoTorWebModelsWmFilesSendFilesModel"/>.
    /// </summary>
    public sealed class TalvoTorWebModelsWmFilesSendFilesModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmFilesSendFilesModel>
    {
        private static System.ReadOnlySpan<byte> GetSpan_Ids() => new byte[] { 163, 73, 100, 115 };

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmFilesSendFilesModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                // A null model becomes nil, and nil reads back as null.
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            
            // The header promises exactly one pair, the ids list.
            writer.WriteMapHeader(1);
            
            writer.WriteRaw(GetSpan_Ids());
            formatterResolver.GetFormatterWithVerify<List<string>>().Serialize(ref writer, value.Ids, options);
        }

        public TalvoTorWebModelsWmFilesSendFilesModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep and the Depth-- below bracket the map so nested lists count toward the
            // configured depth limit.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            List<string> __Ids__ = default;
            
            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Ids is the only key, so a mismatch in length and then a mismatch in packed key
                // are each rejected with Skip, which keeps the reader aligned on the next entry.
                if (stringKey.Length != 3)
                {
                    reader.Skip();
                    continue;
                }

                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7562313ul)
                {
                    reader.Skip();
                    continue;
                }

                // A repeated key replaces the earlier list; if the key never appears, the
                // constructor receives null.
                __Ids__ = formatterResolver.GetFormatterWithVerify<List<string>>().Deserialize(ref reader, options);
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesSendFilesModel(__Ids__);
            reader.Depth--;
            return ____result;
        }
    }
}
