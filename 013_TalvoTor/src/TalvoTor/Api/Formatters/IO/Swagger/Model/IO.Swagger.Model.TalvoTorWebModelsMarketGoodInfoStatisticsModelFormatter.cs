/*
 * Converts the four integer counters of a goods statistics record to and from a MessagePack map
 * keyed by property name. Serialize writes a fixed four-pair map from the prebuilt key spans.
 * Deserialize accepts the pairs in any order, matches each key by length and content, and skips
 * keys it does not know. It then passes the four counters to the constructor. Nil maps to null in
 * both directions.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 693

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketGoodInfoStatisticsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoStatisticsModel>
    {

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoStatisticsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The header count must equal the four pairs written below. A reader trusts it to know
            // how many pairs to consume before the next value.
            writer.WriteMapHeader(4);

            writer.WriteRaw(GetSpan_Sells());
            // writer.Write picks the shortest MessagePack integer form for the value, so small
            // counts take a single byte.
            writer.Write(value.Sells);

            writer.WriteRaw(GetSpan_Returns());
            writer.Write(value.Returns);

            writer.WriteRaw(GetSpan_GoodResponses());
            writer.Write(value.GoodResponses);

            writer.WriteRaw(GetSpan_BadResponses());
            writer.Write(value.BadResponses);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoStatisticsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            // A missing key leaves its counter at 0, so an absent count and a zero count give the
            // same result.
            var __Sells__ = default(int);
            var __Returns__ = default(int);
            var __GoodResponses__ = default(int);
            var __BadResponses__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Five-byte and seven-byte keys fit whole in one GetKey number, so one
                    // comparison is an exact key match.
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 495740282195UL)
                        {
                            // ReadInt32 throws when the stored integer does not fit in an int,
                            // which fails the whole read.
                            __Sells__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32491060197614930UL)
                        {
                            __Returns__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    // Thirteen-byte and twelve-byte keys exceed the 8 bytes one GetKey number
                    // holds, so they are compared byte by byte with the key span. Slice(1) drops
                    // the span's first byte, which WriteRaw emits ahead of the key text but
                    // ReadStringSpan does not return.
                    case 13:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_GoodResponses().Slice(1)))
                        {
                            __GoodResponses__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_BadResponses().Slice(1)))
                        {
                            __BadResponses__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                }

                // Unknown keys, and known lengths with different bytes, have their value skipped
                // so the loop stays aligned on key and value pairs.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoStatisticsModel(__Sells__, __Returns__, __GoodResponses__, __BadResponses__);
            // Balances the DepthStep taken before the map header was read.
            reader.Depth--;
            return ____result;
        }
        private static global::System.ReadOnlySpan<byte> GetSpan_Sells() { return new byte[] { 165, 83, 101, 108, 108, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Returns() { return new byte[] { 167, 82, 101, 116, 117, 114, 110, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_GoodResponses() { return new byte[] { 173, 71, 111, 111, 100, 82, 101, 115, 112, 111, 110, 115, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_BadResponses() { return new byte[] { 172, 66, 97, 100, 82, 101, 115, 112, 111, 110, 115, 101, 115 }; }
    }
}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 693
