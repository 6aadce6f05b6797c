/*
 * Converts the outer link model, with two string properties, to and from a MessagePack map keyed
 * by property name. Serialize writes both keys from stored spans and hands each string to the
 * resolver's string formatter. Deserialize reads the pairs in any order, matches keys by length
 * and packed content, skips anything else, and passes the collected values to the model's
 * constructor. Absent keys leave their string null.
 */
using MessagePack;
using System;
using System.Buffers;
using System.Linq;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsOuterLinkOuterLinkModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsOuterLinkOuterLinkModel>
    {
        /// <summary>
        /// Each span is a complete MessagePack string, a header byte followed by the key bytes, and
        /// Serialize writes it verbatim.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Url() => new byte[] { 163, 85, 114, 108 };
        private static System.ReadOnlySpan<byte> GetSpan_Token() => new byte[] { 165, 84, 111, 107, 101, 110 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsOuterLinkOuterLinkModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver is fetched once and reused. GetFormatterWithVerify throws if the
            // resolver cannot supply a formatter for the requested type.
            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Url());
            // The string formatter writes nil for a null Url, so null survives a round trip.
            formatterResolver.GetFormatterWithVerify<System.String>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_Token());
            formatterResolver.GetFormatterWithVerify<System.String>().Serialize(ref writer, value.Token, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsOuterLinkOuterLinkModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts one nesting level against the security limit; it is paired with the decrement
            // before returning.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Url__ = default(string);
            var __Token__ = default(string);

            // Pairs are handled as they arrive, so key order in the payload does not matter, and a
            // repeated key keeps its last value.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 3:
                        // A single-case switch works like the equality test used for the five-byte
                        // key: any other three-byte key falls through to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7107157UL: // Url
                                __Url__ = formatterResolver.GetFormatterWithVerify<System.String>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 5:
                        // A key of up to eight bytes fits in one packed GetKey value, so a single
                        // comparison checks the whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 474147942228UL) { goto FAIL; } // Token

                        __Token__ = formatterResolver.GetFormatterWithVerify<System.String>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A key missing from the payload reaches the constructor as null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsOuterLinkOuterLinkModel(__Url__, __Token__);
            reader.Depth--;
            return ____result;
        }
    }
}
