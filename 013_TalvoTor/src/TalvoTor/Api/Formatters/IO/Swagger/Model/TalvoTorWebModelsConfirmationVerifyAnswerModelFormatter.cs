/*
 * Converts a verify-answer model, holding only an answer string, to and from a one-entry
 * MessagePack map. Serialize writes the pre-encoded key and the string. Deserialize skips any key
 * it does not know and builds the model from whatever answer it found.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsConfirmationVerifyAnswerModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsConfirmationVerifyAnswerModel>
    {

        /// <summary>
        /// The header byte 166 is 160 plus 6, the key length, which Deserialize matches under case
        /// 6.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Answer() { return new byte[] { 166, 65, 110, 115, 119, 101, 114 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsConfirmationVerifyAnswerModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of 1 must stay in step with the single pair written below.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Answer());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Answer, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsConfirmationVerifyAnswerModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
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
            // Stays null when the map lacks the key.
            var __Answer__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 6:
                        if (stringKey.SequenceEqual(GetSpan_Answer().Slice(1)))
                        {
                            __Answer__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Values under any other key are skipped, so extra fields from a newer sender do
                // not break reading.
                reader.Skip();
            }

            // Built only after the whole map is consumed, so a repeated key leaves its last value
            // in place.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsConfirmationVerifyAnswerModel(__Answer__);
            reader.Depth--;
            return ____result;
        }
    }
}
