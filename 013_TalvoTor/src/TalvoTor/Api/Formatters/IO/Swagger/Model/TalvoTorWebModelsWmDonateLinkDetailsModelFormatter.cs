/*
 * Converts the link-details model to and from a six-entry MessagePack map: a Guid id, two strings,
 * a nested URLs object, a nested customization object and a list of payment methods. Every value
 * is encoded by a formatter from options.Resolver; this class writes only the raw key bytes
 * itself. Deserialize walks the stream's map and groups keys by byte length. Two keys share the
 * four-byte length, so an inner switch on the packed key value tells them apart. The collected
 * values feed the six-argument constructor; missing entries leave the Guid as Guid.Empty and the
 * references null.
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
    public sealed class TalvoTorWebModelsWmDonateLinkDetailsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkDetailsModel>
    {
        /// <summary>
        /// The first byte of each span is emitted by WriteRaw ahead of the key bytes and is dropped
        /// with Slice(1) for SequenceEqual matching. The two short keys are matched by packed value
        /// and do not use their spans when reading.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_DisplayName() { return new byte[12] { 171, 68, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Urls() { return new byte[5] { 164, 85, 114, 108, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Customization() { return new byte[14] { 173, 67, 117, 115, 116, 111, 109, 105, 122, 97, 116, 105, 111, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_PaymentMethods() { return new byte[15] { 174, 80, 97, 121, 109, 101, 110, 116, 77, 101, 116, 104, 111, 100, 115 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkDetailsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // Must equal the six pairs written below, or the reader takes the wrong number of
            // entries.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Id());
            // The Guid goes through the resolver's Guid formatter, so its wire form is decided by
            // that formatter and read back by the same one.
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.Id, options);
            writer.WriteRaw(GetSpan_DisplayName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DisplayName, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Urls());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateUrlsModel>().Serialize(ref writer, value.Urls, options);
            writer.WriteRaw(GetSpan_Customization());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCustomizationDataModel>().Serialize(ref writer, value.Customization, options);
            writer.WriteRaw(GetSpan_PaymentMethods());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodDataModel>>().Serialize(ref writer, value.PaymentMethods, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkDetailsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Paired with the reader.Depth-- after construction. Nested formatters called below
            // may take their own depth steps.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Id__ = default(global::System.Guid);
            var __DisplayName__ = default(string);
            var __Wmid__ = default(string);
            var __Urls__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmDonateUrlsModel);
            var __Customization__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCustomizationDataModel);
            var __PaymentMethods__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodDataModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // Lengths 2, 11, 13 and 14 each have one candidate key, while length 4 has two and
                // needs the inner switch.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        // A two-byte key packs into a small ulong, and any other two-byte key
                        // differs from this constant and is skipped.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }
                        __Id__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        if (!(stringKey.SequenceEqual(GetSpan_DisplayName().Slice(1)))) { goto FAIL; }
                        __DisplayName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        // Both four-byte keys pack into distinct ulong values, so one GetKey call
                        // selects the field. Any other four-byte key takes default and goes to
                        // FAIL, where its value is skipped.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                // This continue resumes the outer for loop, so control never falls
                                // through into case 13.
                                continue;
                            case 1936486997UL:
                                __Urls__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateUrlsModel>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 13:
                        if (!(stringKey.SequenceEqual(GetSpan_Customization().Slice(1)))) { goto FAIL; }
                        __Customization__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCustomizationDataModel>().Deserialize(ref reader, options);
                        continue;
                    case 14:
                        if (!(stringKey.SequenceEqual(GetSpan_PaymentMethods().Slice(1)))) { goto FAIL; }
                        __PaymentMethods__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodDataModel>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Fields not present in the map reach the constructor as defaults: Guid.Empty for the
            // id and null for the rest.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkDetailsModel(__Id__, __DisplayName__, __Wmid__, __Urls__, __Customization__, __PaymentMethods__);
            reader.Depth--;
            return ____result;
        }
    }
}
