/*
 * Converts a ShortContractor to and from a MessagePack map of ten named entries. Serialize emits
 * the keys from fixed GetSpan_* byte spans in a set order, writing Id, Rank and Enabled directly
 * and sending strings and lists through resolver formatters. Deserialize reads the entries in any
 * order, sorts keys by length and then by GetKey constant or a byte comparison, skips unknown
 * keys, and leaves missing properties at their constructor defaults.
 */
using System;
using System.Collections.Generic;
using System.Buffers;
using MessagePack;
using TalvoTor.Api.Core.Telepay;

namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    public sealed class ShortContractorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.ShortContractor>
    {
        public void Serialize(ref MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.ShortContractor value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Ten matches the ten key/value pairs written below; the header and the pairs have to
            // change together.
            writer.WriteMapHeader(10);
            writer.WriteRaw(GetSpan_Id());
            // Id and Rank are written by writer.Write but read back with ReadInt32, so a stored
            // number outside the Int32 range makes Deserialize throw.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Logo());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Logo, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Rank());
            writer.Write(value.Rank);
            writer.WriteRaw(GetSpan_ServiceName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ServiceName, options);
            writer.WriteRaw(GetSpan_Names());
            // Names, GeoData and Categories are lists handed to the resolver. GeoData's elements
            // are encoded by whatever formatter it returns for List<TelepayLocation>.
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<string>>().Serialize(ref writer, value.Names, options);
            writer.WriteRaw(GetSpan_GeoData());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.TelepayLocation>>().Serialize(ref writer, value.GeoData, options);
            writer.WriteRaw(GetSpan_Categories());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<int>>().Serialize(ref writer, value.Categories, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_Enabled());
            writer.Write(value.Enabled);
        }

        public global::TalvoTor.Api.Core.Telepay.ShortContractor Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the depth limit, and the matching Depth-- comes
            // just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // A zero-entry map returns a ShortContractor with only its defaults. If a key appears
            // twice, the later value overwrites the earlier one.
            var length = reader.ReadMapHeader();
            var result = new global::TalvoTor.Api.Core.Telepay.ShortContractor();
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unmatched key lengths and every content mismatch arrive here, where Skip
                    // drops the value so that the next read is a key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Id is the only two-byte key recognised; any other two-byte key is
                            // skipped.
                            case 25673UL: goto L_Id;
                            default: goto FAIL;
                        }

L_Id:
                        result.Id = reader.ReadInt32();
                        continue;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Three four-byte keys share this bucket and are separated only by
                            // their GetKey constants. A renamed key needs its constant updated
                            // here as well as its span.
                            case 1701667150UL: goto L_Name;
                            case 1802395986UL: goto L_Rank;
                            case 1869049676UL: goto L_Logo;
                            default: goto FAIL;
                        }

L_Logo:
                        result.Logo = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
L_Name:
                        result.Name = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
L_Rank:
                        result.Rank = reader.ReadInt32();
                        continue;
                    case 11:
                        // The eleven-byte key is checked byte for byte against the ServiceName
                        // span without its first byte, which is the string header that Serialize
                        // writes with it.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ServiceName().Slice(1))) goto FAIL;
                        result.ServiceName = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 495622906190UL: goto L_Names;
                            default: goto FAIL;
                        }

L_Names:
                        result.Names = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 27431033849734471UL: goto L_GeoData;
                            // GeoData and Enabled both have seven bytes, so only these constants
                            // tell them apart.
                            case 28259013852491333UL: goto L_Enabled;
                            default: goto FAIL;
                        }

L_GeoData:
                        result.GeoData = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.TelepayLocation>>().Deserialize(ref reader, options);
                        continue;
L_Enabled:
                        result.Enabled = reader.ReadBoolean();
                        continue;
                    case 10:
                        // Categories is the only ten-byte key and, like ServiceName, is matched by
                        // a byte comparison against its span after its header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Categories().Slice(1))) goto FAIL;
                        result.Categories = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<int>>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Currency is the only eight-byte key this formatter accepts.
                            case 8746956283274491203UL: goto L_Currency;
                            default: goto FAIL;
                        }

L_Currency:
                        result.Currency = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Undoes the DepthStep increment once the loop has read every entry.
            reader.Depth--;
            return result;
        }
        /// <summary>
        /// The full span, header byte included, is written verbatim by Serialize. The longer keys
        /// are also compared against it from their second byte in Deserialize.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 }; // Id
        private static ReadOnlySpan<byte> GetSpan_Logo() => new byte[] { 164, 76, 111, 103, 111 }; // Logo
        private static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 }; // Name
        private static ReadOnlySpan<byte> GetSpan_Rank() => new byte[] { 164, 82, 97, 110, 107 }; // Rank
        private static ReadOnlySpan<byte> GetSpan_ServiceName() => new byte[] { 171, 83, 101, 114, 118, 105, 99, 101, 78, 97, 109, 101 }; // ServiceName
        private static ReadOnlySpan<byte> GetSpan_Names() => new byte[] { 165, 78, 97, 109, 101, 115 }; // Names
        private static ReadOnlySpan<byte> GetSpan_GeoData() => new byte[] { 167, 71, 101, 111, 68, 97, 116, 97 }; // GeoData
        private static ReadOnlySpan<byte> GetSpan_Categories() => new byte[] { 170, 67, 97, 116, 101, 103, 111, 114, 105, 101, 115 }; // Categories
        private static ReadOnlySpan<byte> GetSpan_Currency() => new byte[] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; // Currency
        private static ReadOnlySpan<byte> GetSpan_Enabled() => new byte[] { 167, 69, 110, 97, 98, 108, 101, 100 }; // Enabled
    }
}
