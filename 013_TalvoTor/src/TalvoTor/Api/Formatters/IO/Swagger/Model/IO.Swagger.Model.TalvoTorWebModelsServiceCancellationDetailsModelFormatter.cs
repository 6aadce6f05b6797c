/*
 * Converts a cancellation-details model to a MessagePack map keyed by property name, and back
 * again. Serialize writes five entries in a fixed order. Each key comes from a prebuilt byte span.
 * Each value is either written directly (the two booleans) or passed to the resolver's formatter
 * for its type. Deserialize accepts the keys in any order: it narrows by key length, then confirms
 * the key bytes, skips unknown entries, and hands the collected values to the model's constructor.
 * Absent keys leave their values at the type default.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using System.Runtime.CompilerServices;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// TalvoTorWebModelsServiceCancellationDetailsModelFormatter.
    /// </summary>
    public sealed class TalvoTorWebModelsServiceCancellationDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationDetailsModel>
    {
        /// <summary>
        /// Each key span holds a one-byte prefix followed by the key bytes. Serialize writes the
        /// whole span as the map key. Deserialize drops the prefix with Slice(1) and compares the
        /// rest against the key it read.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_CurrentRequest() {
            return new byte[] { 174, 67, 117, 114, 114, 101, 110, 116, 82, 101, 113, 117, 101, 115, 116 };
        }

        private static ReadOnlySpan<byte> GetSpan_AlertHtml() {
            return new byte[] { 169, 65, 108, 101, 114, 116, 72, 116, 109, 108 };
        }

        private static ReadOnlySpan<byte> GetSpan_Wmids() {
            return new byte[] { 165, 87, 109, 105, 100, 115 };
        }

        private static ReadOnlySpan<byte> GetSpan_HasMoneyOnPurses() {
            return new byte[] { 176, 72, 97, 115, 77, 111, 110, 101, 121, 79, 110, 80, 117, 114, 115, 101, 115 };
        }

        private static ReadOnlySpan<byte> GetSpan_CanCreateRequest() {
            return new byte[] { 176, 67, 97, 110, 67, 114, 101, 97, 116, 101, 82, 101, 113, 117, 101, 115, 116 };
        }

        /// <summary>
        /// Serialize.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationDetailsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as MessagePack nil, and Deserialize turns nil back into
            // null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            // The header count must equal the number of key/value pairs written below, so adding
            // or removing a property means changing both.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_CurrentRequest());
            // The nested model, the string and the list go through the resolver, so nulls and
            // nested types are handled by their registered formatters. GetFormatterWithVerify
            // throws if the resolver has no formatter for the type.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationCurrentRequestModel>().Serialize(ref writer, value.CurrentRequest, options);
            writer.WriteRaw(GetSpan_AlertHtml());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.AlertHtml, options);
            writer.WriteRaw(GetSpan_Wmids());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.String>>().Serialize(ref writer, value.Wmids, options);
            writer.WriteRaw(GetSpan_HasMoneyOnPurses());
            writer.Write(value.HasMoneyOnPurses);
            writer.WriteRaw(GetSpan_CanCreateRequest());
            writer.Write(value.CanCreateRequest);
        }

        /// <summary>
        /// Deserialize.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationDetailsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the configured limit. The
            // Depth-- before the return must stay paired with it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // All values start at their defaults, so keys missing from the input yield null or
            // false in the model. A repeated key overwrites the earlier value.
            var tmp0 = default(global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationCurrentRequestModel);
            var tmp1 = default(global::System.String);
            var tmp2 = default(global::System.Collections.Generic.List<global::System.String>);
            var tmp3 = default(global::System.Boolean);
            var tmp4 = default(global::System.Boolean);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Key length picks the candidate cheaply. The two 16-byte keys share one branch
                // and are told apart further down.
                switch (stringKey.Length)
                {
                    default:
                        goto ERROR;
                    case 16:
                        goto LABEL_HasMoneyOnPurses_CanCreateRequest;
                    case 9:
                        goto LABEL_AlertHtml;
                    case 5:
                        goto LABEL_Wmids;
                    case 14:
                        goto LABEL_CurrentRequest;
                }

                // Unrecognised keys land here. Skip discards the value that follows the key, which
                // keeps the reader aligned on the next key.
                ERROR:
                reader.Skip();
                continue;
                // A 14-byte key must still match the stored bytes exactly; any other 14-byte key
                // is treated as unknown.
                LABEL_CurrentRequest: // CurrentRequest
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CurrentRequest().Slice(1))) goto ERROR;

                tmp0 = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationCurrentRequestModel>().Deserialize(ref reader, options);
                continue;
                LABEL_AlertHtml: // AlertHtml
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_AlertHtml().Slice(1))) goto ERROR;

                tmp1 = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                continue;
                // This key is checked by comparing one integer produced by AutomataKeyGen.GetKey,
                // instead of comparing bytes.
                LABEL_Wmids: // Wmids
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495605869911UL) goto ERROR;

                tmp2 = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.String>>().Deserialize(ref reader, options);
                continue;
                // For 16-byte keys, the first GetKey call reads the leading chunk and advances
                // stringKey, which selects one of the two keys. The label then checks the
                // remaining chunk with a second GetKey call.
                LABEL_HasMoneyOnPurses_CanCreateRequest: // HasMoneyOnPurses, CanCreateRequest
                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                {
                    default:
                        goto ERROR;
                    case 8747519275556888904UL:
                        goto LABEL_HasMoneyOnPurses;
                    case 8386095522572558659UL:
                        goto LABEL_CanCreateRequest;
                }

                LABEL_HasMoneyOnPurses: // HasMoneyOnPurses
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8315179222441160271UL) goto ERROR;

                // This read must match Serialize's writer.Write(bool); ReadBoolean throws on any
                // other MessagePack type.
                tmp3 = reader.ReadBoolean();
                continue;
                LABEL_CanCreateRequest: // CanCreateRequest
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8391162085809410661UL) goto ERROR;

                tmp4 = reader.ReadBoolean();
                continue;
            }

            // Constructor arguments follow tmp0 to tmp4: CurrentRequest, AlertHtml, Wmids,
            // HasMoneyOnPurses, CanCreateRequest.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationDetailsModel(tmp0, tmp1, tmp2, tmp3, tmp4);
            reader.Depth--;
            return ____result;
        }
    }
}
