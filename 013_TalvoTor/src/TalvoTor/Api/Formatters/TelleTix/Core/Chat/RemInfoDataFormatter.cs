/*
 * Writes a RemInfoData to MessagePack as a four-entry string-keyed map and reads it back. The
 * entries are three DateTime fields and a string-to-DateTime dictionary. Deserialize sorts each
 * key by byte length (5, 7 or 8) and then by its GetKey value. Two 8-byte keys share an inner
 * switch, and every unknown key is skipped with its value. Null maps to nil in both directions.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;
using TelleTix.Core.Chat;

namespace TalvoTor.Api.Formatters.TelleTix.Core.Chat
{
    public sealed class RemInfoDataFormatter : IMessagePackFormatter<RemInfoData>
    {
        /// <summary>
        /// Pre-encoded keys written verbatim. They must stay in step with the lengths and constants
        /// matched in Deserialize.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Trans() => new byte[] { 165, 84, 114, 97, 110, 115 };
        private static ReadOnlySpan<byte> GetSpan_Updated() => new byte[] { 167, 85, 112, 100, 97, 116, 101, 100 };
        private static ReadOnlySpan<byte> GetSpan_Invoices() => new byte[] { 168, 73, 110, 118, 111, 105, 99, 101, 115 };
        private static ReadOnlySpan<byte> GetSpan_Messages() => new byte[] { 168, 77, 101, 115, 115, 97, 103, 101, 115 };
        
        public void Serialize(ref MessagePackWriter writer, RemInfoData value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            IFormatterResolver resolver = options.Resolver;
            // The count must equal the four key/value pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Trans());
            resolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Trans, options);
            writer.WriteRaw(GetSpan_Updated());
            resolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Updated, options);
            writer.WriteRaw(GetSpan_Invoices());
            resolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Invoices, options);
            writer.WriteRaw(GetSpan_Messages());
            // The dictionary goes through the resolver, so key and DateTime encoding follow the
            // options in use.
            resolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<string, global::System.DateTime>>().Serialize(ref writer, value.Messages, options);
        }

          public RemInfoData Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Enforces the configured nesting limit; balanced by the decrement at the end.
            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Any field missing from the input keeps its constructor default.
            RemInfoData result = new RemInfoData();

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only lengths 5, 7 and 8 can hold a known key; every other length falls to Skip.
                switch (stringKey.Length)
                {
                    case 5:
                        // A single candidate exists for this length, so one comparison decides
                        // between reading Trans and skipping.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495773119060UL)
                        {
                            reader.Skip();
                        }
                        else
                        {
                            result.Trans = resolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        }

                        break;
                    case 7:
                        // The same single-candidate check applies to 7-byte keys, for Updated.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28259048195649621UL)
                        {
                            reader.Skip();
                        }
                        else
                        {
                            result.Updated = resolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        }

                        break;
                    case 8:
                        ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // Two fields share the 8-byte length, so the numeric key picks between
                        // Invoices and Messages.
                        switch (key)
                        {
                            case 8315161591502237257UL:
                                result.Invoices = resolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                break;
                            case 8315165955255919949UL:
                                result.Messages = resolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<string, global::System.DateTime>>().Deserialize(ref reader, options);
                                break;
                            default:
                                // Skip consumes the value so the next loop iteration starts on a
                                // key.
                                reader.Skip();
                                break;
                        }

                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // Balances DepthStep before returning.
            reader.Depth--;
            return result;
        }
    }
}
