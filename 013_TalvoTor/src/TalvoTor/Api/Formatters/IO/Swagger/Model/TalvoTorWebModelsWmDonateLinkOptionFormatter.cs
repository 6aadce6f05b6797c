/*
 * Converts a link option, a name/value pair of strings, to and from a two-entry MessagePack map
 * keyed by property name. Serialize writes both keys from pre-encoded spans, and Deserialize
 * identifies them by length and packed value, skipping any other entries.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using CodeGenHelpers = MessagePack.Internal.CodeGenHelpers;
using AutomataKeyGen = MessagePack.Internal.AutomataKeyGen;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmDonateLinkOptionFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOption>
    {
        /// <summary>
        /// WriteRaw emits these spans whole, header byte included. Because both keys are read back
        /// through AutomataKeyGen, the spans are not used when reading.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Value() { return new byte[6] { 165, 86, 97, 108, 117, 101 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOption value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // The count 2 must equal the two pairs below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOption Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep is balanced by the reader.Depth-- after construction.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);
            var __Value__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // The 4-byte and 5-byte keys fall into separate cases, and each is short enough
                // for GetKey to pack into one ulong.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) { goto FAIL; }
                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        // A five-byte key that packs to any other value goes to FAIL, and its
                        // value is skipped instead of being stored as the option value.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 435761733974UL) { goto FAIL; }
                        __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // If either key is absent, the constructor receives null for that string.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOption(__Name__, __Value__);
            reader.Depth--;
            return ____result;
        }
    }
}
