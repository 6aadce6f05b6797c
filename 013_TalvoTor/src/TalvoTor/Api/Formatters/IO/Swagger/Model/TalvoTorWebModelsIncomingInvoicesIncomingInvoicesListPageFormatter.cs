/*
 * Converts one page of incoming invoices to and from a MessagePack map with four string keys: the
 * invoice list, a total and the two DateTime bounds. Serialize writes the pairs in a fixed order.
 * The list and the dates go through resolver formatters, and the total is written directly as an
 * integer. Deserialize matches keys by length and content in any order and skips the rest. It then
 * builds the page through its constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Collections.Generic;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPageFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>
    {
        private static ReadOnlySpan<byte> GetSpan_Data() => new byte[] { 164, 68, 97, 116, 97 };

        private static ReadOnlySpan<byte> GetSpan_Total() => new byte[] { 165, 84, 111, 116, 97, 108 };

        private static ReadOnlySpan<byte> GetSpan_From() => new byte[] { 164, 70, 114, 111, 109 };

        private static ReadOnlySpan<byte> GetSpan_To() => new byte[] { 162, 84, 111 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of 4 has to match the pairs written below, or readers will misread the
            // map.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Data());
            // The invoice list is handed to whatever list formatter the resolver supplies, so each
            // element's encoding is decided by that formatter.
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Serialize(ref writer, value.Data, options);
            writer.WriteRaw(GetSpan_Total());
            // Total is written as a plain integer and is read back with ReadInt32.
            writer.Write(value.Total);
            writer.WriteRaw(GetSpan_From());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.From, options);
            writer.WriteRaw(GetSpan_To());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.To, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // With no list key in the input the page is built with a null data list, and the dates
            // stay at default DateTime.
            var __Data__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>);
            var __Total__ = default(int);
            var __From__ = default(DateTime);
            var __To__ = default(DateTime);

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
                        // Two keys share this length, and their packed values tell them apart in a
                        // single switch.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1635017028UL:
                                __Data__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Deserialize(ref reader, options);
                                continue;
                            case 1836020294UL:
                                __From__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 5:
                        // A five-byte key that differs from the sliced pre-encoded key jumps to
                        // FAIL and its value is skipped.
                        if (!stringKey.SequenceEqual(GetSpan_Total().Slice(1))) { goto FAIL; }

                        __Total__ = reader.ReadInt32();
                        continue;
                    // The shortest key is packed into a single small integer and compared
                    // directly.
                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28500UL:
                                __To__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }
                }
            }

            // Constructor arguments follow the locals' order: data, total, from, to.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage(__Data__, __Total__, __From__, __To__);
            reader.Depth--;
            return ____result;
        }
    }
}
