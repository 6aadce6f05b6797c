/*
 * Converts the app auth details model to and from a two-entry MessagePack map holding a list of
 * detail items and a return URL string. Formatters from the options' resolver handle both field
 * values. On reading, keys are sorted by length: five-byte keys are matched through a numeric key
 * built from their bytes, nine-byte keys by direct byte comparison, and any other key is skipped.
 * The constructor then receives whatever values were found.
 */
using System;
using MessagePack;
using MessagePack.Resolvers;
using System.Collections.Generic;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsAppAuthAppAuthDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAppAuthDetailsModel>
    {
        /// <summary>
        /// Keys are stored with their header byte so WriteRaw can copy them. The nine-byte
        /// comparison later slices that byte off.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Items() => new byte[]{165, 73, 116, 101, 109, 115};
        static ReadOnlySpan<byte> GetSpan_ReturnUrl() => new byte[]{169, 82, 101, 116, 117, 114, 110, 85, 114, 108};

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAppAuthDetailsModel value, MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Two entries follow, Items and then ReturnUrl. The count must match the pairs
            // actually written.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Items());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>>().Serialize(ref writer, value.Items, options);
            writer.WriteRaw(GetSpan_ReturnUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReturnUrl, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAppAuthDetailsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel> __Items__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>);
            string __ReturnUrl__ = default(string);

            // Reading does not depend on entry order. A map with ReturnUrl first, or with an extra
            // key of length 7, still decodes, and the extra entry is skipped. Absent keys leave
            // their local null.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        reader.Skip();
                        continue;
                    case 5:
                        // GetKey turns the five key bytes into a ulong, which is compared with the
                        // precomputed constant for the item list key. Any other five-byte key is
                        // skipped.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 495756604489UL:
                                __Items__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>>().Deserialize(ref reader, options);
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    case 9:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ReturnUrl().Slice(1)))
                        {
                            reader.Skip();
                            continue;
                        }
                        __ReturnUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The constructor receives null for any field the map lacked. The depth raised by
            // DepthStep is lowered only after the object exists.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAppAuthDetailsModel(__Items__, __ReturnUrl__);
            reader.Depth--;
            return ____result;
        }
    }
}
