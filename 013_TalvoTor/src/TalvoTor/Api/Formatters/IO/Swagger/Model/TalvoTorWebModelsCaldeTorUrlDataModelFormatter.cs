/*
 * Encodes the URL preview model as a three-entry MessagePack map of string fields: Description,
 * Title and ImageUrl. Each string passes through the resolver's string formatter. Deserialize
 * reads keys in any order and matches them by length, then by bytes or a packed integer. It skips
 * unknown entries and builds the model through its constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorUrlDataModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUrlDataModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[12] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[6] { 165, 84, 105, 116, 108, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ImageUrl() { return new byte[9] { 168, 73, 109, 97, 103, 101, 85, 114, 108 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUrlDataModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Three pairs are written below, and this count must track them.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_ImageUrl());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.ImageUrl, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUrlDataModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Each field stays null if its key is missing from the map.
            var __Description__ = default(global::System.String);
            var __Title__ = default(global::System.String);
            var __ImageUrl__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 11:
                        // Description is the one key here longer than eight bytes, so it is
                        // compared byte by byte against the span without its leading header byte.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Description().Slice(1)))
                        {
                            __Description__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 5:
                        // This Title constant is the same one the share formatter uses, since both
                        // match the same 5-byte key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435611265364UL)
                        {
                            __Title__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 8:
                        // ImageUrl is the only 8-byte key, so any other 8-byte name falls through
                        // to Skip.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7814402197455727945UL)
                        {
                            __ImageUrl__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Skip consumes the value of an unmatched key so the next read is a key again.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUrlDataModel(__Description__, __Title__, __ImageUrl__);
            reader.Depth--;
            return ____result;
        }
    }
}
