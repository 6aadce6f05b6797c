/*
 * Writes a MessageHistoryParts to MessagePack as a one-entry map holding its Parts list and reads
 * it back. The list's elements are handled by whatever formatter the resolver returns for
 * MessageHistoryPart. Null maps to nil in both directions.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;
using TelleTix.Core.Chat;

namespace TalvoTor.Api.Formatters.TelleTix.Core.Chat
{
    public sealed class MessageHistoryPartsFormatter : IMessagePackFormatter<MessageHistoryParts>
    {
        /// <summary>
        /// A pre-encoded key written verbatim; its bytes must yield the constant checked in
        /// Deserialize.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Parts() => new byte[] { 165, 80, 97, 114, 116, 115 };

        public void Serialize(ref MessagePackWriter writer, MessageHistoryParts value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            IFormatterResolver resolver = options.Resolver;
            // One entry, matching the single key/value pair written below.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Parts());
            resolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::TelleTix.Core.Chat.MessageHistoryPart>>().Serialize(ref writer, value.Parts, options);
        }

          public MessageHistoryParts Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Enforces the nesting limit before the nested list is read.
            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // An empty map returns an object whose Parts keeps its constructor default.
            MessageHistoryParts result = new MessageHistoryParts();

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        // Any 5-byte key other than the expected one is skipped with its value.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495874892112UL)
                        {
                            reader.Skip();
                        }
                        else
                        {
                            result.Parts = resolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::TelleTix.Core.Chat.MessageHistoryPart>>().Deserialize(ref reader, options);
                        }

                        break;
                    default:
                        // Keys of other lengths are skipped, so extra fields from a newer writer
                        // do not break reading.
                        reader.Skip();
                        break;
                }
            }

            // Undoes DepthStep before returning.
            reader.Depth--;
            return result;
        }
    }
}
