/*
 * Converts the payment data model to and from a MessagePack map whose keys are property names.
 * Serialize writes seven pairs in a fixed order: each key is copied as pre-encoded bytes, and each
 * value goes through the resolver's formatter, except SystemId, which is written directly as an
 * int. Deserialize accepts the pairs in any order. It picks a branch first by key byte length and
 * then by the integer AutomataKeyGen builds from the key, stores each value in a local, and calls
 * the model's seven-argument constructor once the map is fully read. The Prices list is resolved
 * through the resolver, so each element reaches the price model formatter.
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
    /// <summary>
    /// The class has no fields, so an instance keeps no state between calls.
    /// </summary>
    public sealed class TalvoTorWebModelsWmMerchantPaymentDataModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDataModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns one property key already encoded, one byte longer than the
        /// key text. Serialize copies it verbatim with WriteRaw, so no string encoding happens at
        /// write time. Deserialize here matches keys by GetKey constants rather than by these
        /// arrays, so renaming a key means changing both the array and the constant for that
        /// property.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[6 + 1] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Comiss() { return new byte[6 + 1] { 166, 67, 111, 109, 105, 115, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ComissSms() { return new byte[9 + 1] { 169, 67, 111, 109, 105, 115, 115, 83, 109, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Purse() { return new byte[5 + 1] { 165, 80, 117, 114, 115, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_SessionId() { return new byte[9 + 1] { 169, 83, 101, 115, 115, 105, 111, 110, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_SystemId() { return new byte[8 + 1] { 168, 83, 121, 115, 116, 101, 109, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Prices() { return new byte[6 + 1] { 166, 80, 114, 105, 99, 101, 115 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDataModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as a single nil instead of a map, and Deserialize turns that
            // nil back into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count 7 must equal the number of key/value pairs written below. Adding or
            // removing a property without updating it leaves a header that disagrees with the
            // map's contents.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_Amount());
            // The formatter is looked up once per value. GetFormatterWithVerify throws when the
            // resolver has no formatter for the type, instead of returning null.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Comiss());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comiss, options);
            writer.WriteRaw(GetSpan_ComissSms());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ComissSms, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_SessionId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SessionId, options);
            writer.WriteRaw(GetSpan_SystemId());
            // SystemId skips the resolver and is written as a plain int, which Deserialize reads
            // back with ReadInt32.
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_Prices());
            // Each list element is written by whatever formatter the resolver returns for the
            // price model type.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentPriceModel>>().Serialize(ref writer, value.Prices, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDataModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil in place of the map returns null before DepthStep runs, so the depth decrement
            // at the end only ever pairs with that step.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's depth and applies the security options' nesting limit.
            // The Depth-- before returning undoes it, so the caller's own depth count stays
            // correct.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The map header gives the number of pairs, and the loop reads exactly that many,
            // whatever order the keys come in.
            var length = reader.ReadMapHeader();
            // Locals start at their defaults. A key missing from the input leaves 0 for the
            // decimals and SystemId and null for the strings and Prices. A key that appears twice
            // keeps the last value read.
            decimal __Amount__ = default(decimal);
            decimal __Comiss__ = default(decimal);
            decimal __ComissSms__ = default(decimal);
            string __Purse__ = default(string);
            string __SessionId__ = default(string);
            int __SystemId__ = default(int);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentPriceModel> __Prices__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentPriceModel>);

            for (int i = 0; i < length; i++)
            {
                // The key is read as a span of raw bytes, without building a string.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on key length narrows the candidates: length 5 has one key, 6 has
                // three, 8 has one and 9 has two.
                switch (stringKey.Length)
                {
                    // Unknown lengths and unmatched keys land here. Skip discards the value that
                    // follows the key, so the next iteration starts at a key again and extra keys
                    // are ignored rather than rejected.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        {
                            // GetKey turns the key bytes into one integer, so a single ulong
                            // comparison replaces a byte-by-byte comparison.
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 435728577872uL) goto FAIL;

                            __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                    case 6:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            // Three six-byte keys share this length, so the integer chooses among
                            // Prices, Amount and Comiss. The break leaves only the inner switch,
                            // and the continue after it moves on to the next pair.
                            switch (keyAsPropertyName)
                            {
                                default: goto FAIL;
                                case 126879296746064uL:
                                    __Prices__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentPriceModel>>().Deserialize(ref reader, options);
                                    break;
                                case 128017765461313uL:
                                    __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    break;
                                case 126939527212867uL:
                                    __Comiss__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    break;
                            }

                            continue;
                        }

                    case 8:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 7226427359605520723uL) goto FAIL;

                            // The value is read straight as an int, matching the plain Write in
                            // Serialize.
                            __SystemId__ = reader.ReadInt32();
                            continue;
                        }

                    case 9:
                        {
                            // GetKey takes the span by ref and advances it past the bytes it packs
                            // into the integer. A nine-byte key therefore leaves one byte in
                            // stringKey, and each case checks that byte.
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            switch (keyAsPropertyName)
                            {
                                default: goto FAIL;
                                case 5291289110906103123uL:
                                    // The packed integer covers only the leading bytes, so the
                                    // remaining byte confirms the match. If it differs, control
                                    // jumps to FAIL and the value is skipped.
                                    if (stringKey[0] != 100) goto FAIL;

                                    __SessionId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    break;
                                case 7877767112728342339uL:
                                    if (stringKey[0] != 115) goto FAIL;

                                    __ComissSms__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    break;
                            }

                            continue;
                        }
                }
            }

            // The model is built only after the whole map is read, with all seven values passed to
            // the constructor at once. This is why they are kept in locals rather than set as they
            // arrive.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDataModel(__Amount__, __Comiss__, __ComissSms__, __Purse__, __SessionId__, __SystemId__, __Prices__);
            // Lowers the depth that DepthStep raised at the start of the map read.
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
