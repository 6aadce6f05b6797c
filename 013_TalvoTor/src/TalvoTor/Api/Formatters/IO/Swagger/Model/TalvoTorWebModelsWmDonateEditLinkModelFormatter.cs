/*
 * Converts the edit-link model to and from a three-entry MessagePack map holding a display name, a
 * nested customization object and a list of payment-method entries. The nested object and the list
 * are handed to formatters that options.Resolver looks up by their declared types, so their
 * encoding is decided there, not here. Deserialize reads as many entries as the stream declares.
 * It matches each key by length and then by exact bytes, skips unknown keys, and passes the three
 * collected values to the model's constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using System.Collections.Generic;
using MessagePack.Internal;
using CodeGenHelpers = MessagePack.Internal.CodeGenHelpers;
using AutomataKeyGen = MessagePack.Internal.AutomataKeyGen;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmDonateEditLinkModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkModel>
    {
        /// <summary>
        /// The first byte of each span is written as-is before the key bytes and is dropped with
        /// Slice(1) when matching incoming keys.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_DisplayName() { return new byte[12] { 171, 68, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Customization() { return new byte[14] { 173, 67, 117, 115, 116, 111, 109, 105, 122, 97, 116, 105, 111, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_PaymentMethods() { return new byte[15] { 174, 80, 97, 121, 109, 101, 110, 116, 77, 101, 116, 104, 111, 100, 115 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // Must stay equal to the three pairs written below, or readers lose their place in the
            // stream.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_DisplayName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DisplayName, options);
            writer.WriteRaw(GetSpan_Customization());
            // A null Customization is passed on to the resolved formatter; the formatter shown
            // earlier for this type writes nil in that case.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkCustomizationData>().Serialize(ref writer, value.Customization, options);
            writer.WriteRaw(GetSpan_PaymentMethods());
            // The whole list, including a null list, is encoded by the resolver's formatter for
            // this list type; the element type is the create-link payment data, not an
            // edit-specific type.
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>>().Serialize(ref writer, value.PaymentMethods, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The nested customization formatter performs its own DepthStep, so the depth grows by
            // one per level and the limit covers the whole object tree.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __DisplayName__ = default(string);
            var __Customization__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkCustomizationData);
            var __PaymentMethods__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // Key lengths 11, 13 and 14 are all different, so each case checks one candidate
                // with SequenceEqual. Any other length falls to default and its value is skipped.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 11:
                        if (!(stringKey.SequenceEqual(GetSpan_DisplayName().Slice(1)))) { goto FAIL; }
                        __DisplayName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 13:
                        if (!(stringKey.SequenceEqual(GetSpan_Customization().Slice(1)))) { goto FAIL; }
                        __Customization__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkCustomizationData>().Deserialize(ref reader, options);
                        continue;
                    case 14:
                        if (!(stringKey.SequenceEqual(GetSpan_PaymentMethods().Slice(1)))) { goto FAIL; }
                        __PaymentMethods__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Keys absent from the stream leave the matching constructor argument null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkModel(__DisplayName__, __Customization__, __PaymentMethods__);
            reader.Depth--;
            return ____result;
        }
    }
}
