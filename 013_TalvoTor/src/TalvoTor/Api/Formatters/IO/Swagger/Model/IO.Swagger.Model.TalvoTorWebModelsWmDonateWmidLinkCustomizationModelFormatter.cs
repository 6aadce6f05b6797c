/*
 * Converts the link customization model, three string properties, to and from a three-entry
 * MessagePack map keyed by property names. Serialize writes the strings in a fixed order after a
 * map header of 3, using the string formatter from options.Resolver. Deserialize reads the keys in
 * any order. Because each key has its own length, one comparison per case decides the match.
 * Missing strings stay null, unknown keys are skipped, and the constructor builds the result.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168
#pragma warning disable SA1129 // Do not use default value type constructor
#pragma warning disable SA1129 // Do not use default value type constructor

using MessagePack;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmDonateWmidLinkCustomizationModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateWmidLinkCustomizationModel>
    {
        /// <summary>
        /// Written whole on output. Deserialize compares against Slice(1), leaving only the key
        /// text.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Title() => new byte[6] { 165, 84, 105, 116, 108, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Recipient() => new byte[10] { 169, 82, 101, 99, 105, 112, 105, 101, 110, 116 };
        private static System.ReadOnlySpan<byte> GetSpan_AvatarImageUrl() => new byte[15] { 174, 65, 118, 97, 116, 97, 114, 73, 109, 97, 103, 101, 85, 114, 108 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateWmidLinkCustomizationModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count of 3 must equal the number of pairs written below, or readers lose
            // their place in the stream.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Recipient());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Recipient, options);
            writer.WriteRaw(GetSpan_AvatarImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AvatarImageUrl, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateWmidLinkCustomizationModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil yields null, matching what Serialize writes for a null model.
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit in options.Security, and the
            // Depth-- before returning gives it back.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // All three fields start null, so a key absent from the map leaves its property null.
            var __Title__ = default(string);
            var __Recipient__ = default(string);
            var __AvatarImageUrl__ = default(string);
            
            for(int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The keys have lengths 5, 9 and 14. The shortest is matched as a packed ulong,
                // and the other two by SequenceEqual.
                switch (stringKey.Length)
                {
                    case 5:
                        // GetKey packs the 5-byte key into one ulong, so a single integer
                        // comparison replaces a byte-by-byte match.
                        ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key)
                        {
                            case 435611265364UL: // Title:
                                __Title__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    case 9:
                        // The 10-byte span minus its first byte gives the 9 bytes this case
                        // handles.
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Recipient().Slice(1)))
                        {
                            __Recipient__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 14:
                        // The 15-byte span minus its first byte gives the 14 bytes this case
                        // handles. The match is case-sensitive.
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AvatarImageUrl().Slice(1)))
                        {
                            __AvatarImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    default:
                        break;
                }
                
                // Reached only when no key matched, because every match ends in continue. The
                // unknown value is skipped so that the next iteration starts on a key.
                reader.Skip();
            }

            // The constructor gets the fields in the same order Serialize writes them.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateWmidLinkCustomizationModel(__Title__, __Recipient__, __AvatarImageUrl__);
            // Balances the DepthStep taken on entry.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 612
#pragma warning restore 618
#pragma warning restore SA1129 // Do not use default value type constructor
#pragma warning restore SA1129 // Do not use default value type constructor
