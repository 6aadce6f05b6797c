/*
 * Converts the auth-details item model to and from a MessagePack map keyed by property-name
 * strings. Serialize writes seven key/value pairs in a fixed order. Deserialize accepts the pairs
 * in any order and skips any key it does not recognise. Keys that are absent keep their default
 * values, and the object is built in a single constructor call once the whole map has been read.
 * Each GetSpan_ helper supplies the pre-encoded key bytes that Serialize writes.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Buffers;
    using MessagePack;

    /// <summary>
    /// Sealed formatter with no instance state, so one instance can be shared for every call that
    /// the resolver routes to this type.
    /// </summary>
    public sealed class TalvoTorWebModelsAppAuthAuthDetailsItemModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>
    {

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count 7 must equal the number of key/value pairs written below; adding or
            // removing a property without changing it produces a map that readers will mis-parse.
            writer.WriteMapHeader(7);
            // The span already holds the string header plus the key bytes, so WriteRaw emits a
            // complete MessagePack key without re-encoding it.
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
            writer.WriteRaw(GetSpan_Suffix());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Suffix, options);
            writer.WriteRaw(GetSpan_Prefix());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Prefix, options);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_QrOnly());
            // QrOnly is a bool and is written directly rather than through the resolver, unlike
            // the six string properties above.
            writer.Write(value.QrOnly);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the options' maximum depth;
            // the matching reader.Depth-- below must run before returning.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop trusts the map length read from the stream, not the 7 that Serialize
            // writes, so shorter, longer or reordered maps are accepted.
            var length = reader.ReadMapHeader();
            // Locals start at default, so a missing key yields null for strings and false for
            // QrOnly; a duplicated key overwrites the earlier value.
            var __Name__ = default(string);
            var __Value__ = default(string);
            var __Suffix__ = default(string);
            var __Prefix__ = default(string);
            var __Type__ = default(string);
            var __Url__ = default(string);
            var __QrOnly__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan returns only the key's bytes, without the string header, which is
                // why matching below starts by checking the key's length.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Unknown keys, and known lengths whose bytes do not match, end up here; Skip
                    // consumes the whole value so the next iteration starts on a key.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // GetKey packs up to eight key bytes into a ulong and advances the span,
                        // so a 4-byte key is matched with a single comparison.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL: // Name
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701869908UL: // Type
                                __Type__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435761733974UL: // Value
                                __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 132394084823632UL: // Prefix
                                __Prefix__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 132394084889939UL: // Suffix
                                __Suffix__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 133506614129233UL: // QrOnly
                                __QrOnly__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 3:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7107157UL: // Url
                                __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                }
            }

            // Argument order follows the constructor, not the wire order: Name, Value, Suffix,
            // Prefix, Type, Url, QrOnly.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel(__Name__, __Value__, __Suffix__, __Prefix__, __Type__, __Url__, __QrOnly__);
            reader.Depth--;
            return ____result;
        }
        /// <summary>
        /// Serialize writes these bytes verbatim. Deserialize in this class matches keys by length
        /// and packed value and does not read these spans.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Value() { return new byte[] { 165, 86, 97, 108, 117, 101 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Suffix() { return new byte[] { 166, 83, 117, 102, 102, 105, 120 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Prefix() { return new byte[] { 166, 80, 114, 101, 102, 105, 120 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[] { 164, 84, 121, 112, 101 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[] { 163, 85, 114, 108 }; }

        private static System.ReadOnlySpan<byte> GetSpan_QrOnly() { return new byte[] { 166, 81, 114, 79, 110, 108, 121 }; }
    }
}
