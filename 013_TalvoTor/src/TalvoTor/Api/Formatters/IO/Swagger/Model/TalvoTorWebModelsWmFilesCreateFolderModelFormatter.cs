/*
 * Converts the create-folder model to and from a one-entry MessagePack map holding Name. The
 * writer emits the key span and then the string through the resolver. The reader keeps the Name
 * value, skips any other entry, and builds the model once the map ends.
 */
using System;
using System.Buffers;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for TalvoTorWebModelsWmFilesCreateFolderModel, a one-entry map holding Name. A
    /// nil value maps to null.
    /// </summary>
    public sealed class TalvoTorWebModelsWmFilesCreateFolderModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmFilesCreateFolderModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmFilesCreateFolderModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count of one must match the single key/value pair written next.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
        }

        public TalvoTorWebModelsWmFilesCreateFolderModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth against the security limit; the Depth-- before the return undoes
            // it. The nil path returns earlier and needs no undo.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only four-byte keys reach GetKey, whose result must equal the fixed constant for
                // Name. A repeated Name keeps its last value, and a missing one leaves null.
                if (stringKey.Length == 4 && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701667150UL)
                {
                    __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                    continue;
                }

                // Skip drops just the value of a non-matching entry, since its key was already
                // read.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesCreateFolderModel(__Name__);
            reader.Depth--;
            return ____result;
        }
    }
}
