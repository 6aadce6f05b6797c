/*
 * Converts a price entry of three decimal amounts and a currency string to and from a MessagePack
 * map whose keys are property names. Serialize writes four pairs in a fixed order, using raw
 * pre-encoded keys and the resolver's decimal and string formatters. Deserialize reads the pairs
 * in any order, skips unrecognised ones and builds the model from locals through its constructor.
 * The nine-byte key is matched by comparing its bytes directly with the array Serialize writes,
 * while the other keys use a packed integer from AutomataKeyGen.
 */
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

#pragma warning disable 168 // warning CS0168: The variable 'variable' is declared but never used
#pragma warning disable 219 // warning CS0219: The variable 'variable' is assigned but its value is never used
#pragma warning disable 162 // Unreachable code
#pragma warning disable 164 // This label has not been referenced
#pragma warning disable 618 // Type or member is obsolete

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmMerchantPaymentPriceModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentPriceModel>
    {
        /// <summary>
        /// Each array is one byte longer than its key text. Deserialize compares the incoming key
        /// with GetSpan_ComissSms after dropping that first byte, so that one array serves both as
        /// the written key and as the expected read key.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[6 + 1] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Comiss() { return new byte[6 + 1] { 166, 67, 111, 109, 105, 115, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ComissSms() { return new byte[9 + 1] { 169, 67, 111, 109, 105, 115, 115, 83, 109, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[8 + 1] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentPriceModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The header count must equal the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Amount());
            // Decimals go through the resolver, so their wire form depends on the decimal
            // formatter it supplies. Deserialize uses the same lookup, so both sides agree.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Comiss());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comiss, options);
            writer.WriteRaw(GetSpan_ComissSms());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ComissSms, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentPriceModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep here and the Depth-- before returning bracket the map read.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Keys missing from the input leave the decimals at 0 and Currency null. A repeated
            // key keeps its last value.
            decimal __Amount__ = default(decimal);
            decimal __Comiss__ = default(decimal);
            decimal __ComissSms__ = default(decimal);
            string __Currency__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 6:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            // Amount and Comiss are both six bytes long, so the packed integer
                            // separates them. Any other six-byte key is skipped.
                            switch (keyAsPropertyName)
                            {
                                default: goto FAIL;
                                case 128017765461313uL:
                                    __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    break;
                                case 126939527212867uL:
                                    __Comiss__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    break;
                            }

                            continue;
                        }

                    case 9:
                        {
                            // Only one key has nine bytes, so a direct SequenceEqual against the
                            // encoded key minus its first byte decides the match. Any other
                            // nine-byte key fails the comparison and its value is skipped.
                            if (!stringKey.SequenceEqual(GetSpan_ComissSms().Slice(1))) goto FAIL;

                            __ComissSms__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                    // Case order has no effect in a switch, so this case following the length-9
                    // one changes nothing.
                    case 8:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 8746956283274491203uL) goto FAIL;

                            __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                }
            }
            // The constructor arguments follow the locals' order, not the order the keys arrived
            // in.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentPriceModel(__Amount__, __Comiss__, __ComissSms__, __Currency__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 162
#pragma warning restore 164
#pragma warning restore 618
