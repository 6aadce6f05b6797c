/*
 * Converts the discount info model to and from a MessagePack map keyed by property name that holds
 * three decimal values. Serialize writes a fixed map header, then for each property the
 * pre-encoded key bytes from a static span helper and the value from the resolver's decimal
 * formatter. Deserialize reads the keys in any order, matches each one first by byte length and
 * then by content, and builds the model through its constructor. The same key spans are used in
 * both directions, so editing a helper changes both what is written and what is matched on read.
 */
using System;
using System.Runtime.CompilerServices;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketUserDiscountInfoModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketUserDiscountInfoModel>
    {
        /// <summary>
        /// Each helper returns the key exactly as written on the wire: a leading string-header byte
        /// followed by the key bytes. The reader compares against Slice(1) so that the header byte
        /// is left out.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Percent() => new byte[] { 167, 80, 101, 114, 99, 101, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };
        private static ReadOnlySpan<byte> GetSpan_TotalAmountWmz() => new byte[] { 174, 84, 111, 116, 97, 108, 65, 109, 111, 117, 110, 116, 87, 109, 122 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketUserDiscountInfoModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the three key/value pairs written below. If a property is added
            // without raising it, the map is malformed for any reader.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Percent());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Percent, options);
            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
            writer.WriteRaw(GetSpan_TotalAmountWmz());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.TotalAmountWmz, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketUserDiscountInfoModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth and throws once the configured maximum nesting is
            // exceeded. The decrement just before the return undoes it, so it must stay paired
            // with this call.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A key missing from the input leaves its value at zero. A key that appears twice
            // overwrites the earlier value.
            var __Percent__ = default(decimal);
            var __Price__ = default(decimal);
            var __TotalAmountWmz__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                // Reads the key as raw bytes without allocating a string, so it can be matched
                // directly against the stored key bytes.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (stringKey.Length)
                {
                    case 7:
                        // GetKey packs the short key's bytes into an integer that is compared with
                        // a constant. A seven-byte key that does not match falls to default and
                        // its value is skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772479037629776UL) { goto default; }

                        __Percent__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435459551824UL) { goto default; }

                        __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 14:
                        // For this fourteen-byte key the code does a plain byte comparison against
                        // the stored span with its header byte removed.
                        if (!stringKey.SequenceEqual(GetSpan_TotalAmountWmz().Slice(1))) { goto default; }

                        __TotalAmountWmz__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    default:
                        // Skip consumes the value of an unrecognised key so that the next
                        // iteration starts on a key rather than inside a value.
                        reader.Skip();
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketUserDiscountInfoModel(__Percent__, __Price__, __TotalAmountWmz__);
            // Balances the DepthStep above. It runs only on success, because an exception leaves
            // the loop before reaching it.
            reader.Depth--;
            return ____result;
        }
    }
}
