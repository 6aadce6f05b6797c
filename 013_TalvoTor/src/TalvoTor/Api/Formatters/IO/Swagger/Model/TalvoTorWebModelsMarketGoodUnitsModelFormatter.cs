/*
 * Maps the market good units model, a description string and a decimal price, to and from a
 * two-entry MessagePack map keyed by property name. Serialize writes the keys from the fixed byte
 * spans and hands both values to formatters from the options' resolver. Deserialize looks up each
 * incoming key by its length first and then by its value, and passes the collected fields to the
 * model's constructor. No state is kept between calls.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using MessagePack;
    using MessagePack.Formatters;
    using System;
    using System.Buffers;
    using System.Linq;

    public sealed class TalvoTorWebModelsMarketGoodUnitsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodUnitsModel>
    {
        private static System.ReadOnlySpan<byte> GetSpan_Desc()
        {
            return new byte[] { (byte)164, (byte)68, (byte)101, (byte)115, (byte)99 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Price()
        {
            return new byte[] { (byte)165, (byte)80, (byte)114, (byte)105, (byte)99, (byte)101 };
        }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodUnitsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Two must match the key/value pairs that follow, or a reader will misread the bytes
            // after this map.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Desc());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Desc, options);
            writer.WriteRaw(GetSpan_Price());
            // Price goes through the resolver's decimal formatter rather than a direct writer
            // call, so its wire form depends on the configured resolver, and Deserialize must read
            // it back with the same formatter type.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodUnitsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the configured limit; the
            // matching decrement before returning leaves the depth balanced for the caller.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            string __desc__ = default;
            decimal __price__ = default;

            // Entries may arrive in any order, and a repeated key overwrites the earlier value, so
            // the last occurrence wins.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1668506948UL: // Desc
                                __desc__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Each of these lengths has only one key, but the key value is still matched
                    // so that any other four- or five-byte key falls through to FAIL and is
                    // skipped.
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435459551824UL: // Price
                                __price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodUnitsModel(__desc__, __price__);
            reader.Depth--;
            return ____result;
        }
    }
}
