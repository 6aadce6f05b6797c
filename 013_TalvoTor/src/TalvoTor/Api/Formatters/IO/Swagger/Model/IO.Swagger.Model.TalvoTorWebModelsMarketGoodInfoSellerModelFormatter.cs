/*
 * Converts the seller record to and from a MessagePack map keyed by property name. Serialize
 * writes three pairs, using the prebuilt key spans at the end of the class for the keys.
 * Deserialize accepts the pairs in any order. It picks a branch by key length, confirms the key
 * bytes, and builds the seller from the collected values. Nil maps to null in both directions.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 693

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Keeps no fields. The resolver and the security settings arrive through the options argument
    /// of each call.
    /// </summary>
    public sealed class TalvoTorWebModelsMarketGoodInfoSellerModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoSellerModel>
    {

        /// <summary>
        /// Writes the seller as a three-entry map keyed by property name, so a reader matches entries
        /// by name and not by position.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoSellerModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null seller is written as one nil in place of the map. Deserialize turns that nil
            // back into null before any depth bookkeeping.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(3);

            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);

            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);

            writer.WriteRaw(GetSpan_ProfileUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ProfileUrl, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoSellerModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop runs once per announced pair, so every key must be followed by exactly one
            // consumed value, whether read or skipped.
            var length = reader.ReadMapHeader();
            // Absent keys leave these defaults in the result: Id 0, Name and ProfileUrl null. A
            // repeated key keeps its last value.
            var __Id__ = default(int);
            var __Name__ = default(string);
            var __ProfileUrl__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 2:
                        // GetKey packs up to 8 key bytes into one number and advances the span. A
                        // two-byte or four-byte key is therefore settled by this single
                        // comparison.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            __Id__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701667150UL)
                        {
                            __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 10:
                        // Longer than 8 bytes, so the whole key is compared with its span.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ProfileUrl().Slice(1)))
                        {
                            __ProfileUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached for unknown keys and for known lengths whose bytes differ. Skip discards
                // the value so the next pass starts on a key.
                reader.Skip();
            }

            // ProfileUrl goes through the initializer because the constructor used here takes only
            // Id and Name.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoSellerModel(__Id__, __Name__) { ProfileUrl = __ProfileUrl__ };
            reader.Depth--;
            return ____result;
        }
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ProfileUrl() { return new byte[] { 170, 80, 114, 111, 102, 105, 108, 101, 85, 114, 108 }; }
    }
}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 693
