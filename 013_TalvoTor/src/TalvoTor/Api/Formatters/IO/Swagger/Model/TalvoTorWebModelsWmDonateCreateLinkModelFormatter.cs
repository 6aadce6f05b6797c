/*
 * Converts a donate link creation model to and from a MessagePack map with three string keys. The
 * display name is a plain string. The customization object and the payment method list go to
 * whatever formatters the resolver returns for their types, which may be the customization and
 * payment method formatters alongside this one. Those nested values are written and read inside
 * this map's values. Deserialize matches keys by length and then by bytes, skips unknown ones, and
 * builds the model through its constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using MessagePack;

    public sealed class TalvoTorWebModelsWmDonateCreateLinkModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_DisplayName() { return new byte[] { 171, 68, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_Customization() { return new byte[] { 173, 67, 117, 115, 116, 111, 109, 105, 122, 97, 116, 105, 111, 110 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_PaymentMethods() { return new byte[] { 174, 80, 97, 121, 109, 101, 110, 116, 77, 101, 116, 104, 111, 100, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The header always declares three pairs regardless of the values, so each of the
            // three writes below must emit exactly one value.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_DisplayName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DisplayName, options);
            writer.WriteRaw(GetSpan_Customization());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkCustomizationData>().Serialize(ref writer, value.Customization, options);
            writer.WriteRaw(GetSpan_PaymentMethods());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>>().Serialize(ref writer, value.PaymentMethods, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is stepped here before the nested customization and list are read, so their
            // own depth checks count from this level. The reader.Depth-- below restores it.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // All three stay null when their keys are absent, and a repeated key keeps the last
            // value read.
            string __DisplayName__ = null;
            global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkCustomizationData __Customization__ = null;
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData> __PaymentMethods__ = null;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 11:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DisplayName().Slice(1)))
                        {
                            __DisplayName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    // Case 13 matches a key whose span array is 14 bytes: dropping the header byte
                    // with Slice(1) leaves 13 bytes of body.
                    case 13:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Customization().Slice(1)))
                        {
                            __Customization__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkCustomizationData>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 14:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PaymentMethods().Slice(1)))
                        {
                            // The list is read as one value here, and its elements are converted
                            // by the element formatter the list formatter obtains from the
                            // resolver.
                            __PaymentMethods__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // An unmatched key is skipped together with its whole value, even a nested map or
                // array, so the loop stays aligned on key/value pairs.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkModel(__DisplayName__, __Customization__, __PaymentMethods__);
            reader.Depth--;
            return ____result;
        }
    }
}
