/*
 * Converts the payment method model to and from a six-entry MessagePack map keyed by property
 * names. Serialize writes three strings and a string list through resolver formatters, then writes
 * a bool and an int inline, always in the same order. Deserialize takes the keys in any order. It
 * first switches on key length, where each of the six keys has its own length, then confirms the
 * match either by a packed-ulong comparison or by a byte sequence comparison. Missing keys keep
 * their defaults, unknown keys are skipped, and the constructor builds the result.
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
    public sealed class TalvoTorWebModelsWmDonatePaymentMethodModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodModel>
    {
        /// <summary>
        /// This key's bytes and its packed constant in Deserialize match the Method key of the
        /// payment method data formatter, so the two models share that key name on the wire.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Method() => new byte[7] { 166, 77, 101, 116, 104, 111, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_DisplayName() => new byte[12] { 171, 68, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_IconUrl() => new byte[8] { 167, 73, 99, 111, 110, 85, 114, 108 };
        private static System.ReadOnlySpan<byte> GetSpan_PurseCurrencies() => new byte[16] { 175, 80, 117, 114, 115, 101, 67, 117, 114, 114, 101, 110, 99, 105, 101, 115 };
        private static System.ReadOnlySpan<byte> GetSpan_AllowedMultiplePurseCurrencies() => new byte[31] { 190, 65, 108, 108, 111, 119, 101, 100, 77, 117, 108, 116, 105, 112, 108, 101, 80, 117, 114, 115, 101, 67, 117, 114, 114, 101, 110, 99, 105, 101, 115 };
        private static System.ReadOnlySpan<byte> GetSpan_Priority() => new byte[9] { 168, 80, 114, 105, 111, 114, 105, 116, 121 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count of 6 must equal the number of pairs written below. Adding a
            // property means changing both the count and Deserialize's dispatch.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Method());
            // GetFormatterWithVerify throws if options.Resolver has no formatter for the type.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Method, options);
            writer.WriteRaw(GetSpan_DisplayName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DisplayName, options);
            writer.WriteRaw(GetSpan_IconUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.IconUrl, options);
            writer.WriteRaw(GetSpan_PurseCurrencies());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.PurseCurrencies, options);
            writer.WriteRaw(GetSpan_AllowedMultiplePurseCurrencies());
            // The bool and the int are written inline. ReadBoolean and ReadInt32 read them back
            // and throw on a value of the wrong type, or on an int out of range.
            writer.Write(value.AllowedMultiplePurseCurrencies);
            writer.WriteRaw(GetSpan_Priority());
            writer.Write(value.Priority);
        }

        /// <summary>
        /// Rebuilds the model from a map, tolerating any key order, absent keys and unknown keys.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil gives back null, mirroring WriteNil for a null model.
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit in options.Security. The Depth--
            // before returning undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent keys leave the strings and the list null, the bool false and Priority 0.
            var __Method__ = default(string);
            var __DisplayName__ = default(string);
            var __IconUrl__ = default(string);
            var __PurseCurrencies__ = default(global::System.Collections.Generic.List<string>);
            var __AllowedMultiplePurseCurrencies__ = default(bool);
            var __Priority__ = default(int);
            
            for(int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each of the six keys has a distinct length. Lengths 6, 7 and 8 use a packed
                // ulong from GetKey, and 11, 15 and 30 use SequenceEqual, so no case tests more
                // than one candidate.
                switch (stringKey.Length)
                {
                    case 6:
                        ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key)
                        {
                            case 110429656606029UL: // Method:
                                __Method__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    case 7:
                        ulong key2 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key2)
                        {
                            case 30525008735331145UL: // IconUrl:
                                __IconUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    case 11:
                        // The 12-byte span minus its first byte gives the 11 bytes this case
                        // compares, byte-exact and case-sensitive.
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_DisplayName().Slice(1)))
                        {
                            __DisplayName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 15:
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PurseCurrencies().Slice(1)))
                        {
                            __PurseCurrencies__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 30:
                        // Slice(1) turns the 31-byte span into the 30 bytes that this case
                        // expects, the longest key in the model.
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AllowedMultiplePurseCurrencies().Slice(1)))
                        {
                            __AllowedMultiplePurseCurrencies__ = reader.ReadBoolean();
                            continue;
                        }
                        
                        break;
                    case 8:
                        ulong key3 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key3)
                        {
                            case 8751735916104086096UL: // Priority:
                                __Priority__ = reader.ReadInt32();
                                continue;
                            default: 
                                break;
                        }
                        break;
                    default:
                        break;
                }
                
                // Reached only when nothing matched. The inner break leaves only the inner switch,
                // then the outer break lands here and the unknown value is skipped.
                reader.Skip();
            }

            // Arguments follow the same order in which Serialize writes the pairs.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodModel(__Method__, __DisplayName__, __IconUrl__, __PurseCurrencies__, __AllowedMultiplePurseCurrencies__, __Priority__);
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
