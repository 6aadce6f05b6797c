/*
 * Writes a MessageHistoryPart to MessagePack as a three-entry string-keyed map and reads it back:
 * an Items dictionary of messages keyed by long, then MaxId and MinId. The id values are written
 * and read directly as integers, not through the resolver. All three keys have the same byte
 * length, so Deserialize makes one GetKey switch within the 5-byte case.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;
using TelleTix.Core.Chat;

namespace TalvoTor.Api.Formatters.TelleTix.Core.Chat
{
    public sealed class MessageHistoryPartFormatter : IMessagePackFormatter<MessageHistoryPart>
    {
        /// <summary>
        /// Pre-encoded keys written verbatim. Their bytes must produce the GetKey values
        /// Deserialize matches, or the fields are skipped.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Items() => new byte[] { 165, 73, 116, 101, 109, 115 };
        private static ReadOnlySpan<byte> GetSpan_MaxId() => new byte[] { 165, 77, 97, 120, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_MinId() => new byte[] { 165, 77, 105, 110, 73, 100 };
        
        public void Serialize(ref MessagePackWriter writer, MessageHistoryPart value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            IFormatterResolver resolver = options.Resolver;
            // The count must equal the three key/value pairs that follow.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Items());
            resolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<long, global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>>().Serialize(ref writer, value.Items, options);
            writer.WriteRaw(GetSpan_MaxId());
            // Written as a plain integer; the reader uses ReadInt64, so both sides must keep the
            // same type.
            writer.Write(value.MaxId);
            writer.WriteRaw(GetSpan_MinId());
            writer.Write(value.MinId);
        }

          public MessageHistoryPart Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises depth against the configured nesting limit; undone by the decrement before
            // returning.
            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            MessageHistoryPart result = new MessageHistoryPart();

            // If a key appears twice, the later value overwrites the earlier one.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        // Only the key's numeric form picks the field, so map order does not
                        // matter.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 430728702285UL:
                                result.MinId = reader.ReadInt64();
                                break;
                            case 430729355597UL:
                                result.MaxId = reader.ReadInt64();
                                break;
                            case 495756604489UL:
                                result.Items = resolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<long, global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>>().Deserialize(ref reader, options);
                                break;
                            default:
                                // Skip consumes the value of an unrecognised 5-byte key so reading
                                // stays aligned.
                                reader.Skip();
                                break;
                        }

                        break;
                    default:
                        // Keys of any other length are skipped along with their values.
                        reader.Skip();
                        break;
                }
            }

            // Balances DepthStep before the result goes back to the caller.
            reader.Depth--;
            return result;
        }
    }
}
