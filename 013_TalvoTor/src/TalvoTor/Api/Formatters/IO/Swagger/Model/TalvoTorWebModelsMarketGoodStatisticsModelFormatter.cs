/*
 * Converts the statistics model to and from a four-entry MessagePack map of integer counters keyed
 * by property name. Serialize writes each pre-encoded key raw and then the counter through the
 * writer's primitive overload. Deserialize matches keys by length and content, reads each counter
 * as a 32-bit integer and constructs the model. No resolver is used in either direction, because
 * no property needs a formatter.
 */
#pragma warning disable 1591
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketGoodStatisticsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodStatisticsModel>
    {

        /// <summary>
        /// Each span is a header byte followed by the key text. WriteRaw copies it whole, and the
        /// two longest keys are compared after Slice(1) removes the header.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Sells() { return new byte[] {165, 83, 101, 108, 108, 115}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Returns() { return new byte[] {167, 82, 101, 116, 117, 114, 110, 115}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_GoodResponses() { return new byte[] {173, 71, 111, 111, 100, 82, 101, 115, 112, 111, 110, 115, 101, 115}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_BadResponses() { return new byte[] {172, 66, 97, 100, 82, 101, 115, 112, 111, 110, 115, 101, 115}; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodStatisticsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The count must equal the four pairs written below, or readers lose alignment.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Sells());
            // Each counter uses the writer's primitive overload, so no formatter lookup is needed.
            writer.Write(value.Sells);
            writer.WriteRaw(GetSpan_Returns());
            writer.Write(value.Returns);
            writer.WriteRaw(GetSpan_GoodResponses());
            writer.Write(value.GoodResponses);
            writer.WriteRaw(GetSpan_BadResponses());
            writer.Write(value.BadResponses);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodStatisticsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is raised here and restored before the return, even though every value read
            // here is a scalar.
            options.Security.DepthStep(ref reader);

            // The loop runs once per entry present. Absent counters stay zero, and a repeated key
            // keeps its last value.
            var length = reader.ReadMapHeader();

            var __Sells__ = default(int);
            var __Returns__ = default(int);
            var __GoodResponses__ = default(int);
            var __BadResponses__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The four keys all differ in length, so each case has exactly one candidate.
                switch (stringKey.Length)
                {
                    default:
                    // An unknown key's value is skipped so the next read lands on a key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495740282195UL) goto FAIL;
                        goto FORMAT_0;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32491060197614930UL) goto FAIL;
                        goto FORMAT_1;
                    case 13:
                        // The 13- and 12-byte keys are compared byte for byte against the stored
                        // spans without their header bytes.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_GoodResponses().Slice(1))) goto FAIL;
                        goto FORMAT_2;
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_BadResponses().Slice(1))) goto FAIL;
                        goto FORMAT_3;
                }

                // Each counter is read with ReadInt32, which accepts any integer encoding whose
                // value fits in 32 bits.
                FORMAT_0:
                __Sells__ = reader.ReadInt32();
                continue;
                FORMAT_1:
                __Returns__ = reader.ReadInt32();
                continue;
                FORMAT_2:
                __GoodResponses__ = reader.ReadInt32();
                continue;
                FORMAT_3:
                __BadResponses__ = reader.ReadInt32();
                continue;
            }

            // Arguments follow the constructor's parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodStatisticsModel(__Sells__, __Returns__, __GoodResponses__, __BadResponses__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 1591
