/*
 * Converts the start-payment result to and from a MessagePack map that holds a nested payment
 * status result and a Guid context id. Both values are handled by formatters from
 * options.Resolver. Serialize writes the two entries in a fixed order. Deserialize accepts them in
 * any order, matching the seven-byte key by its packed value and the nine-byte key by direct byte
 * comparison, and then builds the result through its constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayStartPaymentResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentResult>
    {

        private static ReadOnlySpan<byte> GetSpan_Payment() => new byte[] { 167, 80, 97, 121, 109, 101, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_ContextId() => new byte[] { 169, 67, 111, 110, 116, 101, 120, 116, 73, 100 };
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Payment());
            // The nested status result is written by the resolver's formatter for that type, so
            // its inner layout is decided there and not here.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult>().Serialize(ref writer, value.Payment, options);
            writer.WriteRaw(GetSpan_ContextId());
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.ContextId, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int propertyCount = reader.ReadMapHeader();
            global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult __Payment__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult);
            // Guid is a struct, so a map without the context id entry yields Guid.Empty rather
            // than null. The constructor cannot tell that apart from an explicitly empty id.
            System.Guid __ContextId__ = default(System.Guid);
            
            for (int i = 0; i < propertyCount; i++)
            {
                ReadOnlySpan<byte> stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 7:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 32772479205859664UL:
                                // Deserializing the nested object moves the shared reader past the
                                // whole inner value, so the loop's next key read starts right
                                // after it.
                                __Payment__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    case 9:
                        // Nine bytes are more than one packed ulong holds, so the key is compared
                        // in full against the stored bytes without their leading byte. Any other
                        // nine-byte key is skipped along with its value.
                        if (!stringKey.SequenceEqual(GetSpan_ContextId().Slice(1))) { reader.Skip(); break; }
                
                        __ContextId__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentResult(__Payment__, __ContextId__);
            // This decrement balances the DepthStep at the top. Placing it after construction
            // keeps the depth raised while nested values are read.
            reader.Depth--;
            return ____result;
        }
    }

}
