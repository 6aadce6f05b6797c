/*
 * Converts a PaymentForm to and from a MessagePack map with a single Pages entry, leaving the page
 * list and its elements to the formatter options.Resolver returns for List<PaymentPage>.
 * Deserialize identifies the key by its length and GetKey constant and skips any other key. Pages
 * keeps its constructor default when the key is missing.
 */
using System;
using System.Collections.Generic;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    public sealed class PaymentFormFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.PaymentForm>
    {
        public void Serialize(ref MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.PaymentForm value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // One entry, matching the single key/value pair written next. A new property needs
            // both a higher count here and its own pair.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Pages());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.PaymentPage>>().Serialize(ref writer, value.Pages, options);
        }

        public global::TalvoTor.Api.Core.Telepay.PaymentForm Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth checked against options.Security, which the Depth-- at the
            // end balances.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var result = new global::TalvoTor.Api.Core.Telepay.PaymentForm();
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Keys that are not Pages, including five-byte keys with other content, have
                    // their values skipped so the loop stays aligned on keys.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 495622512976UL: goto L_Pages;
                            default: goto FAIL;
                        }

L_Pages:
                        result.Pages = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.PaymentPage>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Brings the depth back down once every map entry has been consumed.
            reader.Depth--;
            return result;
        }
        private static ReadOnlySpan<byte> GetSpan_Pages() => new byte[] { 165, 80, 97, 103, 101, 115 }; // Pages
    }
}
