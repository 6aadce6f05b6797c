/*
 * Converts the model holding a list called Unread and a nullable LastId to and from a two-entry
 * MessagePack map. Serialize writes nil for a null model. Otherwise it writes each pre-encoded key
 * and passes the value to the formatter the resolver returns for its type. Deserialize cannot
 * separate its two keys by length, so it compares a GetKey number and jumps to a FORMAT label that
 * reads the value. The results go to the model's constructor.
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
    
    public sealed class TalvoTorWebModelsCaldeTorDiscussUnreadListViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel>
    {
        /// <summary>
        /// Each helper is one header byte followed by the key bytes, written as-is by WriteRaw.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Unread() => new byte[1 + 6] { 166, 85, 110, 114, 101, 97, 100 };
        private static ReadOnlySpan<byte> GetSpan_LastId() => new byte[1 + 6] { 166, 76, 97, 115, 116, 73, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Unread());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussNewViewModel>>().Serialize(ref writer, value.Unread, options);
            writer.WriteRaw(GetSpan_LastId());
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.LastId, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Unread stays null, not an empty list, when its key is missing.
            List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussNewViewModel> __Unread__ = default;

            int? __LastId__ = default;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (stringKey.Length)
                {
                    default:
                        ENTRY_NORMAL:
                        reader.Skip();
                        continue;
                    // Both keys are six bytes long. This case therefore switches again on the
                    // number GetKey returns to choose the FORMAT label, and any other six-byte key
                    // goes to ENTRY_NORMAL and is skipped.
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 110369476603477UL:
                                goto FORMAT_Unread;
                            case 110266649108812UL:
                                goto FORMAT_LastId;
                            default:
                                goto ENTRY_NORMAL;
                        }
                }
                // The continue is required here. Without it, control would fall into FORMAT_LastId
                // and read the next map value as LastId.
                FORMAT_Unread: __Unread__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussNewViewModel>>().Deserialize(ref reader, options); continue;
                // This label ends the loop body, so the next pass reads the following key.
                FORMAT_LastId: __LastId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
            }

            // The constructor takes Unread and then LastId, by position.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel(__Unread__, __LastId__);
            reader.Depth--;
            return ____result;
        }
    }
}
