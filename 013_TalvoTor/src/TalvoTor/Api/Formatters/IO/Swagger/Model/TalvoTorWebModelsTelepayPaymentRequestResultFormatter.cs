/*
 * Converts a payment request result, made of a string context id and a long order id, to and from
 * a two-entry MessagePack map. Serialize writes the context id first through the resolver's string
 * formatter, then the order id directly. Deserialize reads the keys in any order, skips unknown
 * ones, and calls the two-argument constructor once the map is consumed. Nil on the wire reads
 * back as null.
 */
using System;
using MessagePack;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayPaymentRequestResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentRequestResult>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_ContextId() { return new byte[10] { 169, 67, 111, 110, 116, 101, 120, 116, 73, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_OrderId() { return new byte[8] { 167, 79, 114, 100, 101, 114, 73, 100 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentRequestResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // This count must match the two pairs written after it.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_ContextId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ContextId, options);
            writer.WriteRaw(GetSpan_OrderId());
            // OrderId uses the writer's long overload and is read back with ReadInt64.
            writer.Write(value.OrderId);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentRequestResult Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            // DepthStep counts this level toward the nesting limit, and Depth-- before returning
            // gives it back.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing key leaves ContextId null and OrderId 0.
            string __ContextId__ = default(string);
            long __OrderId__ = default(long);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // The seven-byte key is confirmed by the integer built from its bytes
                        // before the long is read.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28228253347246671ul) goto FAIL;
                        __OrderId__ = reader.ReadInt64();
                        continue;
                    case 9:
                        // The nine-byte key is compared byte for byte with the ContextId span
                        // minus its first byte, since ReadStringSpan yields only the key text.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ContextId().Slice(1))) goto FAIL;
                        __ContextId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }

            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentRequestResult(__ContextId__, __OrderId__);
            reader.Depth--;
            return ____result;
        }
    }
}
