/*
 * Writes an InvoiceHistoryPart to MessagePack as a three-entry string-keyed map and reads it back.
 * Serialize emits pre-encoded key bytes, each followed by its value through the resolver's
 * formatters. Deserialize takes entries in any order: it sorts keys first by byte length, then by
 * the number GetKey derives from them, and skips unknown keys. A null object maps to nil in both
 * directions.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;
using TelleTix.Core.Chat;

namespace TalvoTor.Api.Formatters.TelleTix.Core.Chat
{
    public sealed class InvoiceHistoryPartFormatter : IMessagePackFormatter<InvoiceHistoryPart>
    {
        /// <summary>
        /// Each span holds a key already encoded, written verbatim by WriteRaw. These bytes must
        /// match what Deserialize recognises, or the field is skipped on read.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_MaxDate() => new byte[] { 167, 77, 97, 120, 68, 97, 116, 101 };
        private static ReadOnlySpan<byte> GetSpan_MinDate() => new byte[] { 167, 77, 105, 110, 68, 97, 116, 101 };
        private static ReadOnlySpan<byte> GetSpan_Items() => new byte[] { 165, 73, 116, 101, 109, 115 };

        public void Serialize(ref MessagePackWriter writer, InvoiceHistoryPart value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            IFormatterResolver resolver = options.Resolver;
            // The count must equal the number of key/value pairs written next; a mismatch leaves
            // readers misaligned.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_MaxDate());
            // DateTime encoding comes from the resolver in options, so writer and reader must use
            // compatible resolvers.
            resolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.MaxDate, options);
            writer.WriteRaw(GetSpan_MinDate());
            resolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.MinDate, options);
            writer.WriteRaw(GetSpan_Items());
            resolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<long, global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Serialize(ref writer, value.Items, options);
        }

          public InvoiceHistoryPart Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's depth and enforces the nesting limit from the security
            // options; the decrement before returning undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Fields absent from the stream keep the values set by the constructor.
            InvoiceHistoryPart result = new InvoiceHistoryPart();

            for (int i = 0; i < length; i++)
            {
                // Reads the key as raw bytes without allocating a string.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Checking length first narrows the match: 7-byte keys may be either date field,
                // and 5-byte keys only Items.
                switch (stringKey.Length)
                {
                    case 7:
                        // GetKey folds the key bytes into a ulong that is compared with the case
                        // constants. The constants must come from the same function to match.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28556933756512589UL:
                                result.MinDate = resolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                break;
                            case 28556933757165901UL:
                                result.MaxDate = resolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                break;
                            default:
                                // Skip consumes the unknown value so the next iteration starts on
                                // a key.
                                reader.Skip();
                                break;
                        }
                        break;
                    case 5:
                        // Any other 5-byte key is skipped rather than rejected.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495756604489UL)
                        {
                            reader.Skip();
                        }
                        else
                        {
                            result.Items = resolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<long, global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Deserialize(ref reader, options);
                        }

                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // Pairs with DepthStep, keeping the depth count balanced for the enclosing formatter.
            reader.Depth--;
            return result;
        }
    }
}
