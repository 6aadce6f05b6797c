/*
 * Converts the withdraw options model to and from a MessagePack map whose keys are field-name
 * strings. Serialize writes a nine-entry map. Each key is copied from a pre-encoded byte span, and
 * each value is written either directly or through the formatter the resolver supplies for its
 * type. Deserialize does the reverse. It reads however many entries the stream declares, matches
 * each key first by byte length and then by content, and skips any value it does not recognise. It
 * then builds the model through its nine-argument constructor. The two nested lists are handed to
 * the resolver, so their element types are handled by whatever formatters it returns.
 */
using System;
using System.Collections.Generic;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel>
    {
        /// <summary>
        /// Each GetSpan_ method holds one key in the form written to the wire, so Serialize can
        /// copy it with WriteRaw. Deserialize reuses the same spans for byte comparison after
        /// slicing off the bytes that the key read from the stream does not contain. Keeping one
        /// span per key makes the written and matched keys come from the same bytes.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Options() { return new byte[]{167, 79, 112, 116, 105, 111, 110, 115}; }
        private static ReadOnlySpan<byte> GetSpan_Parameters() { return new byte[]{170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115}; }
        private static ReadOnlySpan<byte> GetSpan_RateWmInOneCrypto() { return new byte[]{177, 82, 97, 116, 101, 87, 109, 73, 110, 79, 110, 101, 67, 114, 121, 112, 116, 111}; }
        private static ReadOnlySpan<byte> GetSpan_Decimals() { return new byte[]{168, 68, 101, 99, 105, 109, 97, 108, 115}; }
        private static ReadOnlySpan<byte> GetSpan_NormalizedAddress() { return new byte[]{177, 78, 111, 114, 109, 97, 108, 105, 122, 101, 100, 65, 100, 100, 114, 101, 115, 115}; }
        private static ReadOnlySpan<byte> GetSpan_ConditionsHtml() { return new byte[]{174, 67, 111, 110, 100, 105, 116, 105, 111, 110, 115, 72, 116, 109, 108}; }
        private static ReadOnlySpan<byte> GetSpan_AddressRegex() { return new byte[]{172, 65, 100, 100, 114, 101, 115, 115, 82, 101, 103, 101, 120}; }
        private static ReadOnlySpan<byte> GetSpan_SupportsStoredAdresses() { return new byte[]{182, 83, 117, 112, 112, 111, 114, 116, 115, 83, 116, 111, 114, 101, 100, 65, 100, 114, 101, 115, 115, 101, 115}; }
        private static ReadOnlySpan<byte> GetSpan_FeeRoundingRequired() { return new byte[]{179, 70, 101, 101, 82, 111, 117, 110, 100, 105, 110, 103, 82, 101, 113, 117, 105, 114, 101, 100}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel value, MessagePackSerializerOptions options)
        {
            // A null model is written as a single nil, which Deserialize's TryReadNil turns back
            // into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The 9 must equal the number of key/value pairs written below. Adding or removing a
            // field means changing this count and the pairs together, or readers will misalign.
            writer.WriteMapHeader(9);
            writer.WriteRaw(GetSpan_Options());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOption>>().Serialize(ref writer, value.Options, options);
            writer.WriteRaw(GetSpan_Parameters());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameter>>().Serialize(ref writer, value.Parameters, options);
            writer.WriteRaw(GetSpan_RateWmInOneCrypto());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.RateWmInOneCrypto, options);
            writer.WriteRaw(GetSpan_Decimals());
            // Decimals and the two booleans are written with the writer's own primitives rather
            // than a resolver formatter. Deserialize matches this with ReadInt32 and ReadBoolean.
            writer.Write(value.Decimals);
            writer.WriteRaw(GetSpan_NormalizedAddress());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.NormalizedAddress, options);
            writer.WriteRaw(GetSpan_ConditionsHtml());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ConditionsHtml, options);
            writer.WriteRaw(GetSpan_AddressRegex());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AddressRegex, options);
            writer.WriteRaw(GetSpan_SupportsStoredAdresses());
            writer.Write(value.SupportsStoredAdresses);
            writer.WriteRaw(GetSpan_FeeRoundingRequired());
            writer.Write(value.FeeRoundingRequired);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil token yields null before any depth tracking starts, so no Depth decrement is
            // needed on this path.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once it passes the limit set
            // in the security options. The Depth-- before returning undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The entry count comes from the stream, not from the 9 used when writing. Maps with
            // fewer, extra or reordered keys are still read.
            var length = reader.ReadMapHeader();
            // These locals keep their defaults when a key is absent: null for the lists and
            // strings, 0 for the rate and Decimals, false for the flags.
            var __Options__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOption>);
            var __Parameters__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameter>);
            var __RateWmInOneCrypto__ = default(decimal);
            var __Decimals__ = default(int);
            var __NormalizedAddress__ = default(string);
            var __ConditionsHtml__ = default(string);
            var __AddressRegex__ = default(string);
            var __SupportsStoredAdresses__ = default(bool);
            var __FeeRoundingRequired__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                // The key is taken as raw bytes without building a string. The switch on its
                // length narrows the candidates before any content check.
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // An unknown key length still has a value after it. Skip consumes that value
                    // so the next iteration starts on a key.
                    default:
                        reader.Skip();
                        continue;
                    case 7:
                        // A 7-byte key fits inside the single number GetKey returns, so one
                        // comparison identifies it completely.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32491047111389263uL) { reader.Skip(); continue; }

                        __Options__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOption>>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        // A 10-byte key is longer than one GetKey number holds, so it is compared
                        // byte by byte. The 11-byte span minus its first byte gives the 10 bytes
                        // to match.
                        if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_Parameters().Slice(1))) { reader.Skip(); continue; }

                        __Parameters__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameter>>().Deserialize(ref reader, options);
                        continue;
                    case 17:
                        // Two keys share the length 17. GetKey takes the first 8 bytes and
                        // advances stringKey past them, and the switch picks the candidate from
                        // that number. The remaining 9 bytes are then compared with the span from
                        // offset 9. For example, an 18-byte span sliced at 9 leaves 9 bytes, and
                        // 17 - 8 also leaves 9.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: reader.Skip(); continue;
                            case 7947003239603659090uL:
                                if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_RateWmInOneCrypto().Slice(9))) { reader.Skip(); continue; }

                                __RateWmInOneCrypto__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8820700510885670734uL:
                                if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_NormalizedAddress().Slice(9))) { reader.Skip(); continue; }

                                __NormalizedAddress__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 8:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8317129734393914692uL) { reader.Skip(); continue; }

                        // The integer is read directly, mirroring the direct Write in Serialize. A
                        // value that is not a MessagePack integer makes the reader throw.
                        __Decimals__ = reader.ReadInt32();
                        continue;
                    case 14:
                        if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_ConditionsHtml().Slice(1))) { reader.Skip(); continue; }

                        __ConditionsHtml__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_AddressRegex().Slice(1))) { reader.Skip(); continue; }

                        __AddressRegex__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 22:
                        if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_SupportsStoredAdresses().Slice(1))) { reader.Skip(); continue; }

                        __SupportsStoredAdresses__ = reader.ReadBoolean();
                        continue;
                    case 19:
                        if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_FeeRoundingRequired().Slice(1))) { reader.Skip(); continue; }

                        __FeeRoundingRequired__ = reader.ReadBoolean();
                        continue;
                }
            }
            // All nine values reach the constructor whether or not their keys appeared. If a key
            // occurs twice, the last value read wins.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel(__Options__, __Parameters__, __RateWmInOneCrypto__, __Decimals__, __NormalizedAddress__, __ConditionsHtml__, __AddressRegex__, __SupportsStoredAdresses__, __FeeRoundingRequired__);
            // Balances the DepthStep above so sibling and parent formatters see the correct depth.
            reader.Depth--;
            return ____result;
        }
    }
}
