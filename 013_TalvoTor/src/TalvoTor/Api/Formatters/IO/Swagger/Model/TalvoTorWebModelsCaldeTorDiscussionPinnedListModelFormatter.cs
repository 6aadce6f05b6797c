/*
 * Converts the pinned-list model, an int CountAll and a list of pinned discussion items, to and
 * from a two-entry MessagePack map. Serialize writes nil for a null model, or else writes each key
 * with WriteRaw and then its value. The item list is handled by the formatter the resolver returns
 * for that list type. Deserialize looks up each key by its length, confirms it with GetKey, skips
 * keys it does not know, and passes the results to the model's constructor.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;

#pragma warning disable 219

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    
    public sealed class TalvoTorWebModelsCaldeTorDiscussionPinnedListModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussionPinnedListModel>
    {
        /// <summary>
        /// Each helper is one header byte followed by the key bytes.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_CountAll() => new byte[1 + 8] { 168, 67, 111, 117, 110, 116, 65, 108, 108 };
        private static ReadOnlySpan<byte> GetSpan_Items() => new byte[1 + 5] { 165, 73, 116, 101, 109, 115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussionPinnedListModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count of two must match the pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_CountAll());
            writer.Write(value.CountAll);
            writer.WriteRaw(GetSpan_Items());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel>>().Serialize(ref writer, value.Items, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussionPinnedListModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            int __CountAll__ = default;

            List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel> __Items__ = default;

            // Take the input {Items: [...], CountAll: 3}. The five-byte key reaches case 5 and the
            // list formatter, and the eight-byte key reaches case 8 and ReadInt32, so the order of
            // entries in the input does not matter. If CountAll is missing it stays 0, and if
            // Items is missing it stays null.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (stringKey.Length)
                {
                    default:
                        ENTRY_NORMAL:
                        reader.Skip();
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7812691421906169667UL) goto ENTRY_NORMAL;
                        __CountAll__ = reader.ReadInt32();
                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495756604489UL) goto ENTRY_NORMAL;
                        __Items__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel>>().Deserialize(ref reader, options);
                        break;
                }
            }

            // CountAll and Items are passed to the constructor in this order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussionPinnedListModel(__CountAll__, __Items__);
            reader.Depth--;
            return ____result;
        }
    }
}
