/*
 * Converts a message-creation model to and from a six-entry MessagePack map keyed by property
 * name. The entries are the Wmid, Message and QuoteText strings, the QuoteId and ForwardId
 * numbers, and an AddForwardAuthor flag. Serialize writes each key from a precomputed span, sends
 * the strings through the resolver's string formatter, and writes the numbers and the flag
 * straight to the writer. Deserialize takes the entries in any order and picks a field by key
 * length, then by a GetKey number. It adds a byte check or a full comparison where that number
 * alone cannot confirm the key. Unmatched entries are skipped, and the collected values go to the
 * constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

#pragma warning disable 612, 618, 414, 219, 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMessagesCreateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMessagesCreateModel>
    {

        // System.String Wmid
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }

        // System.String Message
        private static System.ReadOnlySpan<byte> GetSpan_Message() { return new byte[8] { 167, 77, 101, 115, 115, 97, 103, 101 }; }

        // System.String QuoteText
        private static System.ReadOnlySpan<byte> GetSpan_QuoteText() { return new byte[10] { 169, 81, 117, 111, 116, 101, 84, 101, 120, 116 }; }

        // System.Int64 QuoteId
        private static System.ReadOnlySpan<byte> GetSpan_QuoteId() { return new byte[8] { 167, 81, 117, 111, 116, 101, 73, 100 }; }

        // System.Int64 ForwardId
        private static System.ReadOnlySpan<byte> GetSpan_ForwardId() { return new byte[10] { 169, 70, 111, 114, 119, 97, 114, 100, 73, 100 }; }

        // System.Boolean AddForwardAuthor
        private static System.ReadOnlySpan<byte> GetSpan_AddForwardAuthor() { return new byte[17] { 176, 65, 100, 100, 70, 111, 114, 119, 97, 114, 100, 65, 117, 116, 104, 111, 114 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMessagesCreateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Six must equal the number of key/value pairs written below, or readers of the output
            // lose their place.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Message());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Message, options);
            writer.WriteRaw(GetSpan_QuoteText());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.QuoteText, options);
            writer.WriteRaw(GetSpan_QuoteId());
            // The writer picks the smallest integer encoding for each long, so a QuoteId of 0
            // takes one byte.
            writer.Write(value.QuoteId);
            writer.WriteRaw(GetSpan_ForwardId());
            writer.Write(value.ForwardId);
            writer.WriteRaw(GetSpan_AddForwardAuthor());
            writer.Write(value.AddForwardAuthor);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMessagesCreateModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth and throws past the limit in options.Security. The decrement
            // before the return balances it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Wmid__ = default(string);
            var __Message__ = default(string);
            var __QuoteText__ = default(string);
            var __QuoteId__ = default(long);
            var __ForwardId__ = default(long);
            var __AddForwardAuthor__ = default(bool);

            // Each pass reads one key and its value. Absent keys leave null strings, 0 ids and a
            // false flag.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // Four bytes fit in one GetKey number, so this compare confirms the whole
                        // key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1684630871UL) { goto FAIL; }

                        __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // QuoteId and Message are both seven bytes long, so the GetKey value
                        // chooses between them. Other seven-byte keys go to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default:
                                goto FAIL;
                            case 28228197765051729UL:
                                __QuoteId__ = reader.ReadInt64();
                                continue;
                            case 28542640894207309UL:
                                __Message__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 9:
                        // Nine-byte keys do not fit in one GetKey number. GetKey folds the first
                        // eight bytes and advances stringKey, leaving only the ninth byte in it.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default:
                                goto FAIL;
                            case 5288477625381187398UL:
                                // The eight-byte prefix matched ForwardId, and this test confirms
                                // the remaining byte before the value is read.
                                if (stringKey[0] != 100) { goto FAIL; }

                                __ForwardId__ = reader.ReadInt64();
                                continue;
                            case 8675433051921020241UL:
                                // The prefix matched QuoteText, and the remaining single byte is
                                // checked here in the same way.
                                if (stringKey[0] != 116) { goto FAIL; }

                                __QuoteText__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 16:
                        // Sixteen bytes are compared whole with the stored span, with Slice(1)
                        // dropping the header byte that stringKey lacks.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AddForwardAuthor().Slice(1))) { goto FAIL; }

                        __AddForwardAuthor__ = reader.ReadBoolean();
                        continue;
                }
            }

            // A key that appears twice keeps its last value, since each case only assigns its
            // local.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMessagesCreateModel(__Wmid__, __Message__, __QuoteText__, __QuoteId__, __ForwardId__, __AddForwardAuthor__);
            // Runs only on the normal path, undoing the DepthStep taken at the start.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 612, 618, 414, 219, 168
