/*
 * Converts a payment parameter model, a name string and a value string, to and from a two-entry
 * MessagePack map. The keys and the checks on them are the same as in the payment parameter
 * formatter, so bytes written by either type can be read by the other. Serialize writes keys from
 * cached spans and delegates the strings to the resolver. Deserialize accepts the keys in any
 * order and skips unknown ones.
 */
using System;
using MessagePack;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayPaymentParameterModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Value() { return new byte[6] { 165, 86, 97, 108, 117, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count of two must stay equal to the number of pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            // DepthStep counts this object toward the options' nesting limit, and the Depth-- near
            // the end releases it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Keys absent from the input leave Name and Value null.
            string __Name__ = default(string);
            string __Value__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The key length picks the single candidate, and the integer built from the key
                // bytes confirms it. Unmatched keys go to FAIL, where Skip consumes their values
                // so reading continues at the next key.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150ul) goto FAIL;
                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435761733974ul) goto FAIL;
                        __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }

            }

            // The object is built only after every map entry is consumed, with both strings passed
            // in their written order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel(__Name__, __Value__);
            reader.Depth--;
            return ____result;
        }
    }
}
