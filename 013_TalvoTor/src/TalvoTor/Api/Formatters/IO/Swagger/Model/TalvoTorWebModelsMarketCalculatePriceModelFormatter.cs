/*
 * Converts a price-calculation request to and from a five-entry MessagePack map; the entries are a
 * currency string, two decimals, an int count and a list of purchase option values. Serialize
 * writes the keys in a fixed order, writing the int directly and sending the other values through
 * formatters from the options' resolver. Deserialize accepts the keys in any order, matches each
 * one by its length and then by a packed integer or by its bytes, skips unknown keys, and then
 * calls the model's constructor.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// MessagePack formatter of Swagger.Model.TalvoTorWebModelsMarketCalculatePriceModel
    /// </summary>
    public sealed class TalvoTorWebModelsMarketCalculatePriceModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceModel>
    {
        /// <summary>
        /// Each array is a one-byte prefix followed by the key's bytes; Serialize writes it whole,
        /// and Deserialize compares with Slice(1) or with a packed key.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Currency() { return new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_UnitCount() { return new byte[10] { 169, 85, 110, 105, 116, 67, 111, 117, 110, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_Count() { return new byte[6] { 165, 67, 111, 117, 110, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_Options() { return new byte[8] { 167, 79, 112, 116, 105, 111, 110, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count of 5 must equal the number of pairs written below.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_Amount());
            // Decimals go through the resolver's decimal formatter, so that formatter decides how
            // they are encoded.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_UnitCount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.UnitCount, options);
            writer.WriteRaw(GetSpan_Count());
            // Count is written directly, and the writer picks the encoding for the integer.
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_Options());
            // The option list is delegated to the resolver's list formatter, which in turn handles
            // each element's format.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketPurchaseOptionValueModel>>().Serialize(ref writer, value.Options, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This raises the reader's depth and throws past the configured limit; the nested
            // option list is read under the same guard.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            string __Currency__ = default(string);
            // Non-nullable locals keep their defaults if their key is absent, so Amount and
            // UnitCount become 0 and Count becomes 0.
            decimal __Amount__ = default(decimal);
            decimal __UnitCount__ = default(decimal);
            int __Count__ = default(int);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketPurchaseOptionValueModel> __Options__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketPurchaseOptionValueModel>);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each of the lengths 5 to 9 belongs to exactly one key, so a single check per
                // case decides whether the key matches.
                switch (stringKey.Length)
                {
                    case 8:
                        // Keys of 5 to 8 bytes are compared as a packed unsigned integer from
                        // GetKey against a constant.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 8746956283274491203uL)
                        {
                            __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313uL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 9:
                        // The 9-byte key is compared byte by byte against the array after its
                        // prefix.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_UnitCount().Slice(1)))
                        {
                            __UnitCount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 500069396291uL)
                        {
                            // ReadInt32 reads the value directly and throws if the value is not an
                            // integer that fits in an int.
                            __Count__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32491047111389263uL)
                        {
                            __Options__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketPurchaseOptionValueModel>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // The value of an unrecognised key is skipped so that the next iteration starts on
                // a key.
                reader.Skip();
            }

            // Currency and Options stay null when absent, and the numbers stay zero; a repeated
            // key keeps the last value read.
            global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceModel ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketCalculatePriceModel(__Currency__, __Amount__, __UnitCount__, __Count__, __Options__);
            reader.Depth--;
            return ____result;
        }
    }
}
