/*
 * Converts an edit-message model to and from a MessagePack map with one string entry. Serialize
 * writes a null model as nil, and Deserialize turns nil back into null. On read, unknown keys are
 * skipped and the model is rebuilt through its constructor, with the message left null when its
 * key is absent.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMessagesEditMessageModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMessagesEditMessageModel>
    {
                /// <summary>
                /// Holds the key exactly as it goes on the wire, header byte included, so WriteRaw
                /// can copy it into the output without encoding it again.
                /// </summary>
                private static System.ReadOnlySpan<byte> GetSpan_Message() { return new byte[]{167, 77, 101, 115, 115, 97, 103, 101}; }

                public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMessagesEditMessageModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;

            // The header count must equal the number of key/value pairs written after it, here
            // one; a mismatch would make a reader misread whatever follows this map.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Message());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Message, options);
            
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMessagesEditMessageModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the limit from the options;
            // the decrement just before returning restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Message__ = default(string);
        
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // Keys are grouped by byte length and then checked against the integer
                        // GetKey builds from the key bytes. A length-7 key that does not match
                        // jumps to FAIL, which skips its value.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28542640894207309UL) { goto FAIL; }

                        __Message__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;

                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMessagesEditMessageModel(__Message__);
            reader.Depth--;
            return ____result;
        }
    }

}
