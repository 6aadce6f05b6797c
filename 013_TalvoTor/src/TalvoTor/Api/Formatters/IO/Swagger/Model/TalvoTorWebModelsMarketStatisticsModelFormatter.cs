/*
 * Converts the market statistics model, four integer counters, to and from a MessagePack map keyed
 * by property name. Serialize writes the four entries directly with the writer and needs no
 * resolver. Deserialize matches keys by length and content in any order, skips unknown ones and
 * constructs the model from the values read.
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
    /// Stateless formatter whose four keys and their comparisons mirror the matching counters in
    /// the seller statistics formatter.
    /// </summary>
    public sealed class TalvoTorWebModelsMarketStatisticsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketStatisticsModel>
    {
        
        // Sells
        private static System.ReadOnlySpan<byte> GetSpan_Sells() { return new byte[] { 165, 83, 101, 108, 108, 115 }; }

        // Returns
        private static System.ReadOnlySpan<byte> GetSpan_Returns() { return new byte[] { 167, 82, 101, 116, 117, 114, 110, 115 }; }

        // GoodResponses
        private static System.ReadOnlySpan<byte> GetSpan_GoodResponses() { return new byte[] { 173, 71, 111, 111, 100, 82, 101, 115, 112, 111, 110, 115, 101, 115 }; }

        // BadResponses
        private static System.ReadOnlySpan<byte> GetSpan_BadResponses() { return new byte[] { 172, 66, 97, 100, 82, 101, 115, 112, 111, 110, 115, 101, 115 }; }

        /// <summary>
        /// Writes a four-entry map, or Nil for null; every value is an int written directly, so no
        /// resolver is fetched.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketStatisticsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            // Must equal the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Sells());
            writer.Write(value.Sells);
            writer.WriteRaw(GetSpan_Returns());
            writer.Write(value.Returns);
            writer.WriteRaw(GetSpan_GoodResponses());
            writer.Write(value.GoodResponses);
            writer.WriteRaw(GetSpan_BadResponses());
            writer.Write(value.BadResponses);
        }

        /// <summary>
        /// Reads any number of entries in any order and leaves counters at 0 when their key is
        /// missing.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsMarketStatisticsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is raised here and lowered before the return; an early Nil return skips both.
            options.Security.DepthStep(ref reader);
            // No resolver is read because every value is taken with ReadInt32.
            var length = reader.ReadMapHeader();
            var __Sells__ = default(int);
            var __Returns__ = default(int);
            var __GoodResponses__ = default(int);
            var __BadResponses__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only lengths 5, 7, 12 and 13 can match a key; any other length goes to the
                // default case and its value is skipped.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // Uses the same constant the seller statistics formatter matches for
                        // Sells, since both compare the same key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495740282195uL) { goto FAIL; }

                        __Sells__ = reader.ReadInt32();
                        continue;
                    case 7:
                        // Same constant as the Returns comparison in the seller statistics
                        // formatter.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32491060197614930uL) { goto FAIL; }

                        __Returns__ = reader.ReadInt32();
                        continue;
                    case 12:
                        // Keys longer than eight bytes are compared with their span minus its
                        // first byte.
                        if (!((System.ReadOnlySpan<byte>)stringKey).SequenceEqual(GetSpan_BadResponses().Slice(1))) { goto FAIL; }

                        __BadResponses__ = reader.ReadInt32();
                        continue;
                    case 13:
                        if (!((System.ReadOnlySpan<byte>)stringKey).SequenceEqual(GetSpan_GoodResponses().Slice(1))) { goto FAIL; }

                        __GoodResponses__ = reader.ReadInt32();
                        continue;
                }

            }

            // Arguments are positional; all four are ints, so an order mistake would compile and
            // swap counters.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketStatisticsModel(__Sells__, __Returns__, __GoodResponses__, __BadResponses__);
            // Undoes the DepthStep above.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
