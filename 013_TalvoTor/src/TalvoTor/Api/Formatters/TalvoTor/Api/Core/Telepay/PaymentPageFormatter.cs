/*
 * Converts a PaymentPage to and from a one-entry MessagePack map holding its Controls list. Each
 * control inside the list is handled by the formatter the resolver supplies for
 * List<PaymentControl>. Deserialize recognises only the Controls key, skips every other entry, and
 * returns null for a nil value.
 */
using System;
using System.Collections.Generic;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    public sealed class PaymentPageFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.PaymentPage>
    {
        public void Serialize(ref MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.PaymentPage value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count of one must match the single key/value pair written below, or readers will
            // pair keys and values wrongly.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Controls());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.PaymentControl>>().Serialize(ref writer, value.Controls, options);
        }

        public global::TalvoTor.Api.Core.Telepay.PaymentPage Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Increments the reader's depth under the security limit, and the Depth-- before the
            // return undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var result = new global::TalvoTor.Api.Core.Telepay.PaymentPage();
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Controls is matched by this constant alone; any other eight-byte key
                            // is skipped via FAIL.
                            case 8317145149216812867UL: goto L_Controls;
                            default: goto FAIL;
                        }

L_Controls:
                        result.Controls = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.PaymentControl>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Balances the earlier DepthStep so sibling values are read at the caller's depth.
            reader.Depth--;
            return result;
        }
        private static ReadOnlySpan<byte> GetSpan_Controls() => new byte[] { 168, 67, 111, 110, 116, 114, 111, 108, 115 }; // Controls
    }
}
