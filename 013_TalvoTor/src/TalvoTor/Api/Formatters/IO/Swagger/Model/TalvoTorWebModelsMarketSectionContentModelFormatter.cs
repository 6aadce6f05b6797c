/*
 * Converts the market section content model to and from a MessagePack map keyed by property name,
 * holding two integers and a list of row models. Serialize writes a fixed three-entry map from
 * pre-encoded key bytes and hands the row list to whatever formatter the options' resolver
 * supplies for it. Deserialize reads the keys in any order and matches them first by length, then
 * by an AutomataKeyGen key. It builds the model through its constructor only after the whole map
 * has been read.
 */
#pragma warning disable CS1591, CS0612, CS0618

using MessagePack;
using System;
using System.Buffers;
using System.Collections.Generic;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketSectionContentModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionContentModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns one key exactly as it is written on the wire, header byte
        /// included, so Serialize can copy it with WriteRaw instead of encoding the name on every
        /// call.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Count()
        {
            return new byte[6] { 165, 67, 111, 117, 110, 116 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Pages()
        {
            return new byte[6] { 165, 80, 97, 103, 101, 115 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Rows()
        {
            return new byte[5] { 164, 82, 111, 119, 115 };
        }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionContentModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count must equal the number of key/value pairs written below; adding or
            // removing a property without changing it yields a map whose entries readers misparse.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_Pages());
            writer.Write(value.Pages);
            writer.WriteRaw(GetSpan_Rows());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionRowModel>>().Serialize(ref writer, value.Rows, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionContentModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and fails once the configured maximum nesting is
            // exceeded; the decrement after construction keeps the depth balanced for sibling
            // objects read later.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int num = reader.ReadMapHeader();
            // Keys absent from the input leave these defaults, so a map without rows yields a null
            // Rows list and zero counts; if a key repeats, the later value overwrites the earlier
            // one.
            int count = 0;
            int pages = 0;
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionRowModel> rows = null;
            for (int i = 0; i < num; i++)
            {
                ReadOnlySpan<byte> readOnlySpan = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Key length narrows the candidates before the key comparison; any other length,
                // or a matching length with an unknown key, has its value skipped so extra fields
                // do not stop reading.
                switch (readOnlySpan.Length)
                {
                    case 5:
                        // Two five-byte keys share this length, so the key value alone decides
                        // whether pages or count is read.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan))
                        {
                            case 495622512976uL:
                                pages = reader.ReadInt32();
                                break;
                            case 500069396291uL:
                                count = reader.ReadInt32();
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 1937207122uL)
                        {
                            rows = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionRowModel>>().Deserialize(ref reader, options);
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // Values reach the constructor in its parameter order; count and pages are both int,
            // so swapping these arguments would compile and silently exchange the fields.
            global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionContentModel result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionContentModel(count, pages, rows);
            reader.Depth--;
            return result;
        }
    }
}
