/*
 * Converts a transactions list page to and from a MessagePack map whose keys are strings.
 * Serialize writes a fixed four-entry map: each entry is a pre-encoded key followed by its value,
 * and the list and both DateTime values go through formatters taken from options.Resolver.
 * Deserialize accepts the entries in any order. It matches each key first by byte length and then
 * by a numeric key built from its bytes, discards values under unknown keys, and passes the
 * collected values to the model's constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using System.Collections.Generic;

    public sealed class TalvoTorWebModelsTransactionsTransactionsListPageFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionsListPage>
    {
        /// <summary>
        /// Each span is a ready-encoded map key that Serialize copies verbatim with WriteRaw, so no
        /// key string is encoded per call.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Data() { return new byte[5] { 164, 68, 97, 116, 97 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Total() { return new byte[6] { 165, 84, 111, 116, 97, 108 }; }
        private static System.ReadOnlySpan<byte> GetSpan_From() { return new byte[5] { 164, 70, 114, 111, 109 }; }
        private static System.ReadOnlySpan<byte> GetSpan_To() { return new byte[3] { 162, 84, 111 }; }

        /// <summary>
        /// A null page is written as a single nil, which Deserialize turns back into null.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionsListPage value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count must equal the four key/value pairs written below. Adding or dropping a
            // field without changing it yields a map that readers will misparse.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Data());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>>().Serialize(ref writer, value.Data, options);
            writer.WriteRaw(GetSpan_Total());
            // Total is written directly as an integer, and Deserialize reads it back with
            // ReadInt32.
            writer.Write(value.Total);
            writer.WriteRaw(GetSpan_From());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.From, options);
            writer.WriteRaw(GetSpan_To());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.To, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionsListPage Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader depth and enforces the nesting limit set in the options. The Depth
            // decrement before returning balances it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A field absent from the input keeps its default: a null list, a zero total, or a
            // default DateTime.
            var __Data__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>);
            var __Total__ = default(int);
            var __From__ = default(global::System.DateTime);
            var __To__ = default(global::System.DateTime);

            for (int i = 0; i < length; i++)
            {
                // The key is read as raw bytes rather than as a string. The length switch narrows
                // the candidates before the numeric key comparison.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28500UL)
                        {
                            __To__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                            // continue skips the Skip call below because this value has just been
                            // consumed. If a key repeats, the later value overwrites the earlier
                            // one.
                            continue;
                        }

                        // break leaves the switch and falls through to Skip. That happens for a
                        // key of a known length that matches none of the expected keys.
                        break;
                    case 4:
                        var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        if (key == 1635017028UL)
                        {
                            __Data__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (key == 1836020294UL)
                        {
                            __From__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 465491488596UL)
                        {
                            __Total__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                }

                // Reached only for unmatched keys. It discards their values so the reader stays
                // positioned on the next key.
                reader.Skip();
            }

            // The model is built after the loop, so the constructor sees every value read
            // regardless of key order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionsListPage(__Data__, __Total__, __From__, __To__);
            reader.Depth--;
            return ____result;
        }
    }
}
