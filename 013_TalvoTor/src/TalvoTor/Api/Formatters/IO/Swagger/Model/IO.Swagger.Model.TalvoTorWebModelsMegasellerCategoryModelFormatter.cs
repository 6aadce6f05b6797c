/*
 * Converts the category model to and from a MessagePack map of six named properties: two integers
 * and four strings. Serialize writes a fixed map header and then each pre-encoded key span
 * followed by its value. The integers go straight to the writer, and the strings go through the
 * resolver's string formatter. Deserialize reads keys in any order, matches each one by length and
 * then by packed-integer or byte comparison, skips unrecognised keys, and builds the model through
 * its constructor with defaults for missing properties.
 */
using System;
using System.Runtime.CompilerServices;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMegasellerCategoryModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCategoryModel>
    {
        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_StringId() => new byte[] { 168, 83, 116, 114, 105, 110, 103, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_Description() => new byte[] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 };
        private static ReadOnlySpan<byte> GetSpan_ImageName() => new byte[] { 169, 73, 109, 97, 103, 101, 78, 97, 109, 101 };
        private static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        private static ReadOnlySpan<byte> GetSpan_Count() => new byte[] { 165, 67, 111, 117, 110, 116 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCategoryModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the six key/value pairs written below, or the map is misread.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Id());
            // Id and Count are written as plain integers and read back with ReadInt32, bypassing
            // the resolver on both sides.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_StringId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StringId, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_ImageName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ImageName, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCategoryModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader depth and throws past the configured limit. The decrement after
            // the loop restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Missing keys leave these at zero or null. A key that repeats overwrites the earlier
            // value.
            var __Id__ = default(int);
            var __StringId__ = default(string);
            var __Description__ = default(string);
            var __ImageName__ = default(string);
            var __Name__ = default(string);
            var __Count__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                // Each length matches one key here, so a single comparison per case decides
                // between assigning and skipping.
                switch (stringKey.Length)
                {
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto default; }

                        // Reads the value directly as an int, matching writer.Write(int) in
                        // Serialize.
                        __Id__ = reader.ReadInt32();
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226420801005843539UL) { goto default; }

                        __StringId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        // Keys of nine and eleven bytes are compared byte by byte against the
                        // stored span with its leading header byte removed.
                        if (!stringKey.SequenceEqual(GetSpan_Description().Slice(1)))
                        {
                            goto default;
                        }

                        __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        if (!stringKey.SequenceEqual(GetSpan_ImageName().Slice(1)))
                        {
                            goto default;
                        }

                        __ImageName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) { goto default; }

                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        // Keys of five bytes or fewer fit in one GetKey call, so one
                        // packed-integer comparison decides the match.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 500069396291UL) { goto default; }

                        __Count__ = reader.ReadInt32();
                        continue;
                    default:
                        // Skip consumes the value of an unrecognised key so that the loop stays
                        // aligned on key/value pairs.
                        reader.Skip();
                        continue;
                }
            }

            // Constructor arguments are positional, so their order must follow the model's
            // constructor.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCategoryModel(__Id__, __StringId__, __Description__, __ImageName__, __Name__, __Count__);
            reader.Depth--;
            return ____result;
        }
    }
}
