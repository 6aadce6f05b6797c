/*
 * Converts one page of the outgoing invoices list, made up of a list of invoice models, a total
 * count and a from/to date range, to and from a MessagePack map keyed by property name. Serialize
 * writes the four keys from stored spans. It hands the list and the two dates to the resolver's
 * formatters and writes Total directly as an integer. Deserialize accepts the pairs in any order,
 * matches each key by length and packed content, skips unknown keys, and builds the page from what
 * it found.
 */
using MessagePack;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPageFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage>
    {
        /// <summary>
        /// Each span is a complete MessagePack string, a header byte followed by the key bytes,
        /// written verbatim by Serialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Data() => new byte[] { 164, 68, 97, 116, 97 };
        private static System.ReadOnlySpan<byte> GetSpan_Total() => new byte[] { 165, 84, 111, 116, 97, 108 };
        private static System.ReadOnlySpan<byte> GetSpan_From() => new byte[] { 164, 70, 114, 111, 109 };
        private static System.ReadOnlySpan<byte> GetSpan_To() => new byte[] { 162, 84, 111 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Four matches the pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Data());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Serialize(ref writer, value.Data, options);
            writer.WriteRaw(GetSpan_Total());
            // Total is written as a plain integer, mirroring the ReadInt32 in Deserialize.
            writer.Write(value.Total);
            writer.WriteRaw(GetSpan_From());
            // Dates go through the resolver's DateTime formatter, so the writer and the reader
            // need resolvers that agree on the DateTime form.
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.From, options);
            writer.WriteRaw(GetSpan_To());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.To, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Defaults when a key is missing: a null list, a zero total, and DateTime.MinValue for
            // both dates.
            var __Data__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>);
            var __Total__ = default(int);
            var __From__ = default(global::System.DateTime);
            var __To__ = default(global::System.DateTime);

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
                        // Data and From are both four bytes long, so the packed value chooses
                        // between them.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1635017028UL: // Data
                                __Data__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Deserialize(ref reader, options);
                                continue;
                            case 1836020294UL: // From
                                __From__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 465491488596UL) { goto FAIL; } // Total

                        __Total__ = reader.ReadInt32();
                        continue;
                    case 2:
                        // The two-byte key fits in one packed value, so a single comparison checks
                        // it.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28500UL) { goto FAIL; } // To

                        __To__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage(__Data__, __Total__, __From__, __To__);
            // Restores the depth counted at entry.
            reader.Depth--;
            return ____result;
        }
    }
}
