/*
 * Converts a TelepayLocation to and from a MessagePack map with two entries. CountryId is written
 * directly as a number, and Regions is a list of integers handled by the resolver's list
 * formatter. Deserialize accepts either key order, skips unknown keys, and leaves a missing entry
 * at the constructor default.
 */
using System;
using System.Collections.Generic;
using System.Buffers;
using MessagePack;
using TalvoTor.Api.Core.Telepay;

namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    public sealed class TelepayLocationFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.TelepayLocation>
    {
        public void Serialize(ref MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.TelepayLocation value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count of two has to match the two key/value pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_CountryId());
            // CountryId comes back through ReadInt32, which throws for values outside the Int32
            // range.
            writer.Write(value.CountryId);
            writer.WriteRaw(GetSpan_Regions());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<int>>().Serialize(ref writer, value.Regions, options);
        }

        public global::TalvoTor.Api.Core.Telepay.TelepayLocation Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts this map against the depth limit; reader.Depth-- before the return restores
            // the level.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var result = new global::TalvoTor.Api.Core.Telepay.TelepayLocation();
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 9:
                        // The nine-byte key is compared with the CountryId span from its second
                        // byte, which skips the header byte Serialize writes in front of the
                        // characters.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CountryId().Slice(1))) goto FAIL;
                        result.CountryId = reader.ReadInt32();
                        continue;
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Regions is the only seven-byte key; other seven-byte keys go to FAIL
                            // and their values are skipped.
                            case 32491047110534482UL: goto L_Regions;
                            default: goto FAIL;
                        }

L_Regions:
                        result.Regions = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<int>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Returns the reader to the caller's depth after all entries are consumed.
            reader.Depth--;
            return result;
        }
        private static ReadOnlySpan<byte> GetSpan_CountryId() => new byte[] { 169, 67, 111, 117, 110, 116, 114, 121, 73, 100 }; // CountryId
        private static ReadOnlySpan<byte> GetSpan_Regions() => new byte[] { 167, 82, 101, 103, 105, 111, 110, 115 }; // Regions
    }
}
