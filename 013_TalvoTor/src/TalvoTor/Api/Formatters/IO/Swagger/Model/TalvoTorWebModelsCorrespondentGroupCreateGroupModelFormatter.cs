/*
 * Converts a create-group model, holding only a name string, to and from a one-entry MessagePack
 * map. Serialize writes the pre-encoded key and the name, and Deserialize accepts the key in any
 * position, skipping anything else.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentGroupCreateGroupModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupCreateGroupModel>
    {

        /// <summary>
        /// The header byte 164 is 160 plus 4, the key length, which is why Deserialize checks this
        /// key under case 4.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupCreateGroupModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Must stay in step with the single pair written below.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupCreateGroupModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the options' limit, balanced by the decrement
            // before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Stays null when the map has no matching key.
            var __Name__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // Compares against the key without its header byte, since the span read
                        // from the stream excludes it.
                        if (stringKey.SequenceEqual(GetSpan_Name().Slice(1)))
                        {
                            __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Values under unknown keys are skipped so the next read lands on a key.
                reader.Skip();
            }

            // A repeated key leaves its last value here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupCreateGroupModel(__Name__);
            reader.Depth--;
            return ____result;
        }
    }
}
