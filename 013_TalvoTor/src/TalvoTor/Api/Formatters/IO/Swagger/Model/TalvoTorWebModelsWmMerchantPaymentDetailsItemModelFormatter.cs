/*
 * Converts a details item of four string properties to and from a MessagePack map whose keys are
 * property names. Serialize writes a four-pair map in a fixed order, each pre-encoded key copied
 * raw and followed by the string formatter's output for its value. Deserialize accepts the keys in
 * any order, branching on key length and then on the integer AutomataKeyGen derives from the key.
 * It skips anything it does not recognise and passes the collected strings to the model's
 * constructor.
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
    public sealed class TalvoTorWebModelsWmMerchantPaymentDetailsItemModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsItemModel>
    {
        /// <summary>
        /// Serialize copies these key arrays verbatim with WriteRaw; each is one byte longer than
        /// its key text. The key each array encodes must agree with the GetKey constant that
        /// Deserialize checks for the same property.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[4 + 1] { 164, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Value() { return new byte[5 + 1] { 165, 86, 97, 108, 117, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Suffix() { return new byte[6 + 1] { 166, 83, 117, 102, 102, 105, 120 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[4 + 1] { 164, 84, 121, 112, 101 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsItemModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Null is written as a nil marker, which Deserialize reads back as null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The header count must match the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
            writer.WriteRaw(GetSpan_Suffix());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Suffix, options);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsItemModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth rises here and is lowered just before returning; the early nil return above
            // skips both steps.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A property whose key is missing from the input stays null, and a repeated key keeps
            // the last value read.
            string __Name__ = default(string);
            string __Value__ = default(string);
            string __Suffix__ = default(string);
            string __Type__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Length 4 covers two keys and lengths 5 and 6 cover one each. Every other length
                // goes to the skip path.
                switch (stringKey.Length)
                {
                    // Skip drops the value of an unrecognised key, so the next iteration starts at
                    // a key again.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            // Name and Type share length 4, so the packed integer tells them
                            // apart. Any other four-byte key is skipped.
                            switch (keyAsPropertyName)
                            {
                                default: goto FAIL;
                                case 1701667150uL:
                                    __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    break;
                                case 1701869908uL:
                                    __Type__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    break;
                            }

                            continue;
                        }

                    case 5:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            // Only one five-byte key is accepted, and any other five-byte key has
                            // its value skipped.
                            if (keyAsPropertyName != 435761733974uL) goto FAIL;

                            __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                    case 6:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            // Only one six-byte key is accepted; a different six-byte key falls to
                            // FAIL.
                            if (keyAsPropertyName != 132394084889939uL) goto FAIL;

                            __Suffix__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                }
            }

            // The constructor takes Name, Value, Suffix, Type, the same order Serialize writes
            // them. The order the keys arrived in does not matter.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsItemModel(__Name__, __Value__, __Suffix__, __Type__);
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
