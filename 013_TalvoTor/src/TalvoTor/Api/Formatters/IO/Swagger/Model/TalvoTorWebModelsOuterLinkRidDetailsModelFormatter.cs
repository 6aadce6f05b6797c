/*
 * Converts the details model, whose only property is a list of auth detail item models, to and
 * from a one-entry MessagePack map. Both directions hand the list to the formatter that the
 * resolver supplies for that list type, so the wire form of each item depends on the resolver.
 * Deserialize skips extra keys and leaves the list null if its key is missing.
 */
using MessagePack;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsOuterLinkRidDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsOuterLinkRidDetailsModel>
    {
        private static System.ReadOnlySpan<byte> GetSpan_Items() => new byte[] { 165, 73, 116, 101, 109, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsOuterLinkRidDetailsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count of one matches the single pair written below.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Items());
            // The resolver's list formatter writes the whole list, items included; this formatter
            // adds only the surrounding map and key.
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>>().Serialize(ref writer, value.Items, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsOuterLinkRidDetailsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is counted before the list is read, so the nested formatters run one level
            // deeper against the same limit.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Stays null if no matching key is present, and the model then receives null.
            var __Items__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // One packed comparison checks the whole five-byte key; any other
                        // five-byte key is skipped through FAIL.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495756604489UL) { goto FAIL; } // Items

                        __Items__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsOuterLinkRidDetailsModel(__Items__);
            // Restores the depth counted at entry.
            reader.Depth--;
            return ____result;
        }
    }
}
