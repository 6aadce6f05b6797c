/*
 * Converts a group-create result, holding only a Guid id, to and from a one-entry MessagePack map.
 * The id is written and read through the resolver's Guid formatter, and Deserialize ignores any
 * other keys it meets.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentGroupCreateResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupCreateResult>
    {

        /// <summary>
        /// The header byte 162 is 160 plus 2, the key length, which is matched under case 2 in
        /// Deserialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupCreateResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of 1 must match the single pair written below.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Id());
            // GetFormatterWithVerify throws if the resolver has no Guid formatter, and that
            // formatter fixes how the id is encoded.
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.Id, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupCreateResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the options' limit, undone just before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Left at the default Guid when the key is absent.
            var __Id__ = default(System.Guid);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 2:
                        if (stringKey.SequenceEqual(GetSpan_Id().Slice(1)))
                        {
                            __Id__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Unknown keys have their values skipped so the loop stays aligned.
                reader.Skip();
            }

            // Built only after the whole map is read, so the last occurrence of a repeated key
            // wins.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupCreateResult(__Id__);
            reader.Depth--;
            return ____result;
        }
    }
}
