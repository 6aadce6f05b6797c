/*
 * Converts the market section model to and from a MessagePack map keyed by property name. The
 * model is recursive: Folders and Sections are lists of the same model type, so both directions
 * descend one level per nesting through the resolver's list formatter. Serialize writes seven
 * entries in a fixed order from pre-encoded key bytes. Deserialize accepts the keys in any order,
 * gathers values into locals and calls the seven-argument constructor only after the map is
 * consumed.
 */
#pragma warning disable CS1591, CS0612, CS0618

using MessagePack;
using System;
using System.Buffers;
using System.Collections.Generic;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketSectionModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel>
    {
        /// <summary>
        /// Each span holds one key as written on the wire, header byte first, so WriteRaw can copy
        /// it without re-encoding the name.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[3] { 162, 73, 100 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Name()
        {
            return new byte[5] { 164, 78, 97, 109, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Count()
        {
            return new byte[6] { 165, 67, 111, 117, 110, 116 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_ImageUrl()
        {
            return new byte[9] { 168, 73, 109, 97, 103, 101, 85, 114, 108 };
        }

        /// <summary>
        /// Also used by Deserialize, where Slice(1) drops the leading header byte so the rest can
        /// be compared with the bare key bytes that ReadStringSpan returns.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_RootCategoryId()
        {
            return new byte[15]
            {
                174, 82, 111, 111, 116, 67, 97, 116, 101, 103,
                111, 114, 121, 73, 100
            };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Folders()
        {
            return new byte[8] { 167, 70, 111, 108, 100, 101, 114, 115 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Sections()
        {
            return new byte[9] { 168, 83, 101, 99, 116, 105, 111, 110, 115 };
        }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Seven must match the pairs written below; the map always carries every key, and null
            // strings or lists are passed to their formatters as they are.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_ImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ImageUrl, options);
            writer.WriteRaw(GetSpan_RootCategoryId());
            writer.Write(value.RootCategoryId);
            writer.WriteRaw(GetSpan_Folders());
            // Folders and Sections hold this same model type, so each of their elements is
            // serialized by the formatter the resolver holds for it, one level deeper per nested
            // list.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel>>().Serialize(ref writer, value.Folders, options);
            writer.WriteRaw(GetSpan_Sections());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel>>().Serialize(ref writer, value.Sections, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep bounds the recursion through Folders and Sections: every nested section
            // raises reader.Depth, deep enough input fails instead of recursing without limit, and
            // the decrement before returning restores the depth.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int num = reader.ReadMapHeader();
            // Missing keys keep these defaults (zero id, count and root category, null strings and
            // lists); a repeated key overwrites the earlier value.
            int id = 0;
            string name = null;
            int count = 0;
            string imageUrl = null;
            int rootCategoryId = 0;
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel> folders = null;
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel> sections = null;
            for (int i = 0; i < num; i++)
            {
                ReadOnlySpan<byte> readOnlySpan = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Dispatch is by key length first, then by AutomataKeyGen key or direct byte
                // comparison; unmatched keys of any length are skipped together with their value.
                switch (readOnlySpan.Length)
                {
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 25673uL)
                        {
                            id = reader.ReadInt32();
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 1701667150uL)
                        {
                            name = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 500069396291uL)
                        {
                            count = reader.ReadInt32();
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    case 8:
                        // Two eight-byte keys share this length, so the key value alone tells the
                        // image URL from the sections list.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan))
                        {
                            case 7814402197455727945uL:
                                imageUrl = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 8317708060514805075uL:
                                sections = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel>>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    // Only one key has this length, so it is compared byte for byte against the
                    // stored key with its header byte sliced off.
                    case 14:
                        if (readOnlySpan.SequenceEqual(GetSpan_RootCategoryId().Slice(1)))
                        {
                            rootCategoryId = reader.ReadInt32();
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    case 7:
                        // The single seven-byte key needs one key value, and a match reads the
                        // folders list through the resolver.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 32495402123816774uL)
                        {
                            folders = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel>>().Deserialize(ref reader, options);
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

            // The model is built through its constructor only after all pairs are read, which is
            // why key order in the input does not matter; id, count and rootCategoryId are all
            // int, so reordering them would compile and swap fields.
            global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel(id, name, count, imageUrl, rootCategoryId, folders, sections);
            reader.Depth--;
            return result;
        }
    }
}
