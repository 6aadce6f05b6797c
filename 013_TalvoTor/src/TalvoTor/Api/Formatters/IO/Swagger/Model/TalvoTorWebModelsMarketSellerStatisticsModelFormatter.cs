/*
 * Converts the seller statistics model, one decimal rating and five integer counters, to and from
 * a MessagePack map keyed by property name. Serialize writes the six entries in a fixed order,
 * sending the decimal through the resolver and writing the integers directly. Deserialize reads
 * entries in any order, picks the target by key length and content, skips unknown keys, and passes
 * the six values to the model's constructor.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    
    
    /// <summary>
    /// Stateless formatter for the statistics model nested inside the seller model; all per-call
    /// state lives in the writer or reader passed in.
    /// </summary>
    public sealed class TalvoTorWebModelsMarketSellerStatisticsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerStatisticsModel>
    {
        
        // Rating
        private static System.ReadOnlySpan<byte> GetSpan_Rating() { return new byte[] { 166, 82, 97, 116, 105, 110, 103 }; }

        // Goods
        private static System.ReadOnlySpan<byte> GetSpan_Goods() { return new byte[] { 165, 71, 111, 111, 100, 115 }; }

        // Sells
        private static System.ReadOnlySpan<byte> GetSpan_Sells() { return new byte[] { 165, 83, 101, 108, 108, 115 }; }

        // Returns
        private static System.ReadOnlySpan<byte> GetSpan_Returns() { return new byte[] { 167, 82, 101, 116, 117, 114, 110, 115 }; }

        // GoodResponses
        private static System.ReadOnlySpan<byte> GetSpan_GoodResponses() { return new byte[] { 173, 71, 111, 111, 100, 82, 101, 115, 112, 111, 110, 115, 101, 115 }; }

        // BadResponses
        private static System.ReadOnlySpan<byte> GetSpan_BadResponses() { return new byte[] { 172, 66, 97, 100, 82, 101, 115, 112, 111, 110, 115, 101, 115 }; }

        /// <summary>
        /// Writes a six-entry map, or Nil for a null model, with keys emitted from the raw spans
        /// above.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerStatisticsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            IFormatterResolver formatterResolver = options.Resolver;
            // Must match the six key/value pairs written below, or a reader will take the wrong
            // number of entries.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Rating());
            // Only Rating goes through the resolver; GetFormatterWithVerify throws if no decimal
            // formatter is registered.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Rating, options);
            writer.WriteRaw(GetSpan_Goods());
            // The integers skip the resolver: Write(int) encodes each count itself, choosing the
            // shortest MessagePack integer form for the value.
            writer.Write(value.Goods);
            writer.WriteRaw(GetSpan_Sells());
            writer.Write(value.Sells);
            writer.WriteRaw(GetSpan_Returns());
            writer.Write(value.Returns);
            writer.WriteRaw(GetSpan_GoodResponses());
            writer.Write(value.GoodResponses);
            writer.WriteRaw(GetSpan_BadResponses());
            writer.Write(value.BadResponses);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerStatisticsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil becomes null before any depth tracking starts.
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the depth and enforces the configured nesting limit; undone by the Depth--
            // before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The entry count comes from the input, so missing keys keep the defaults below and
            // extra keys are skipped.
            var length = reader.ReadMapHeader();
            // A counter absent from the input stays 0 and Rating stays 0m.
            var __Rating__ = default(decimal);
            var __Goods__ = default(int);
            var __Sells__ = default(int);
            var __Returns__ = default(int);
            var __GoodResponses__ = default(int);
            var __BadResponses__ = default(int);

            // Each pass consumes one key and exactly one value, so an unmatched key must still
            // have its value skipped.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // Goods and Sells both have five bytes and are told apart by the integer
                        // GetKey produces.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 495606263623uL:
                                // Counters are read with ReadInt32 directly, mirroring the direct
                                // Write calls in Serialize.
                                __Goods__ = reader.ReadInt32();
                                continue;
                            case 495740282195uL:
                                __Sells__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 113723913298258uL) { goto FAIL; }

                        __Rating__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32491060197614930uL) { goto FAIL; }

                        __Returns__ = reader.ReadInt32();
                        continue;
                    // No key is 8 to 11 bytes long, so these lengths always skip their value.
                    case 8: goto FAIL;
                    case 9: goto FAIL;
                    case 10: goto FAIL;
                    case 11: goto FAIL;
                    // BadResponses and GoodResponses are longer than eight bytes, so they are
                    // compared byte by byte with their key spans minus the leading prefix byte.
                    case 12:
                        if (!((System.ReadOnlySpan<byte>)stringKey).SequenceEqual(GetSpan_BadResponses().Slice(1))) { goto FAIL; }

                        __BadResponses__ = reader.ReadInt32();
                        continue;
                    case 13:
                        if (!((System.ReadOnlySpan<byte>)stringKey).SequenceEqual(GetSpan_GoodResponses().Slice(1))) { goto FAIL; }

                        __GoodResponses__ = reader.ReadInt32();
                        continue;
                }

            }

            // Constructor arguments are positional; swapping two of the integer counters would
            // compile and silently mix them up.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerStatisticsModel(__Rating__, __Goods__, __Sells__, __Returns__, __GoodResponses__, __BadResponses__);
            // Pairs with DepthStep so the reader's depth returns to the level it had before this
            // object.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
