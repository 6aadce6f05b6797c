/*
 * Converts the payment details model to and from a MessagePack map whose keys are property names.
 * The model contains a UI model, a payment data model and a list of detail items. Serialize writes
 * three pairs with raw pre-encoded keys and passes each value to the resolver, which reaches the
 * UI, payment data and item formatters for the nested parts. Deserialize reads the pairs in any
 * order, chooses a target by key length and packed integer key, skips unknown keys, and builds the
 * model through its three-argument constructor once the map is consumed. Each nested call adds its
 * own level to the reader's Depth.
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
    public sealed class TalvoTorWebModelsWmMerchantPaymentDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsModel>
    {
        /// <summary>
        /// Serialize writes these pre-encoded keys raw. Each must stay in step with the GetKey
        /// constant checked for the same property in Deserialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Ui() { return new byte[2 + 1] { 162, 85, 105 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Payment() { return new byte[7 + 1] { 167, 80, 97, 121, 109, 101, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Items() { return new byte[5 + 1] { 165, 73, 116, 101, 109, 115 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Three pairs follow, so this count must change whenever a property is added or
            // removed.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Ui());
            // Nested values are handed to the resolver's formatters. For example, a null Payment
            // reaches the payment data formatter, which writes a nil.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiModel>().Serialize(ref writer, value.Ui, options);
            writer.WriteRaw(GetSpan_Payment());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDataModel>().Serialize(ref writer, value.Payment, options);
            writer.WriteRaw(GetSpan_Items());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsItemModel>>().Serialize(ref writer, value.Items, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map as one level. The nested reads for Ui, Payment and Items
            // each add their own level, so deeply nested input reaches the security limit sooner.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // All three locals start null, so a missing key leaves that property null in the
            // result.
            global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiModel __Ui__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiModel);
            global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDataModel __Payment__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDataModel);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsItemModel> __Items__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsItemModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each accepted length (2, 5 and 7) has exactly one key, so a single integer
                // comparison confirms the match.
                switch (stringKey.Length)
                {
                    default:
                    // For an unknown key, Skip passes over its whole value, including any nested
                    // map or array.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 26965uL) goto FAIL;

                            // The UI formatter reads its own map and returns null for a nil.
                            __Ui__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiModel>().Deserialize(ref reader, options);
                            continue;
                        }

                    case 5:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 495756604489uL) goto FAIL;

                            // The list formatter reads the array, and each element goes through
                            // the detail item formatter.
                            __Items__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsItemModel>>().Deserialize(ref reader, options);
                            continue;
                        }

                    case 7:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 32772479205859664uL) goto FAIL;

                            // Delegates to the payment data formatter, which returns null when it
                            // finds a nil instead of a map.
                            __Payment__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDataModel>().Deserialize(ref reader, options);
                            continue;
                        }
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantPaymentDetailsModel(__Ui__, __Payment__, __Items__);
            // Depth drops only after every nested read has returned and lowered its own level.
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
