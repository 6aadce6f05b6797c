/*
 * Converts the donate URLs model, two string properties, to and from a two-entry MessagePack map
 * keyed by property names. Serialize writes both strings through the resolver's string formatter.
 * Deserialize accepts either key order, leaves a missing string null, skips unknown keys and
 * builds the model through its constructor.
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
    public sealed class TalvoTorWebModelsWmDonateUrlsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateUrlsModel>
    {
        /// <summary>
        /// Written whole by WriteRaw. Deserialize compares against Slice(1), the key text without
        /// its first byte.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Universal() => new byte[10] { 169, 85, 110, 105, 118, 101, 114, 115, 97, 108 };
        private static System.ReadOnlySpan<byte> GetSpan_Telegram() => new byte[9] { 168, 84, 101, 108, 101, 103, 114, 97, 109 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateUrlsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count of 2 must match the number of pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Universal());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Universal, options);
            writer.WriteRaw(GetSpan_Telegram());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Telegram, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateUrlsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil yields null, the counterpart of WriteNil above.
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit in options.Security. The Depth--
            // before returning releases it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Universal__ = default(string);
            var __Telegram__ = default(string);
            
            for(int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The keys have lengths 9 and 8, so each length case checks a single candidate.
                switch (stringKey.Length)
                {
                    case 9:
                        // The 10-byte span minus its first byte is the 9 bytes this case handles,
                        // compared byte for byte.
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Universal().Slice(1)))
                        {
                            __Universal__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 8:
                        // GetKey packs the 8-byte key into one ulong for a single integer
                        // comparison.
                        ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key)
                        {
                            case 7881706611283879252UL: // Telegram:
                                __Telegram__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    default:
                        break;
                }
                
                // Every match ends in continue, so only unknown keys arrive here. Their values are
                // skipped to keep the reader on the next key, and a repeated known key simply
                // overwrites the earlier value.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateUrlsModel(__Universal__, __Telegram__);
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
