/*
 * Converts a payment page model to and from a two-entry MessagePack map of an integer order and a
 * list of control models. Serialize writes the key spans and values in a fixed order and delegates
 * the list to the resolver's formatter for that list type. Deserialize reads keys in any order,
 * skips ones it does not know, and builds the object only after the whole map is consumed. A null
 * model is written as nil and read back as null.
 */
using System;
using MessagePack;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayPaymentPageModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentPageModel>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_Order() { return new byte[6] { 165, 79, 114, 100, 101, 114 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Controls() { return new byte[9] { 168, 67, 111, 110, 116, 114, 111, 108, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentPageModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count has to match the two pairs that follow.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Order());
            // Order is written as an integer and read back with ReadInt32, so it must fit an int.
            writer.Write(value.Order);
            writer.WriteRaw(GetSpan_Controls());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel>>().Serialize(ref writer, value.Controls, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentPageModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil in place of the map yields null, mirroring Serialize's null branch.
            if (reader.TryReadNil()) return null;
            // DepthStep charges this nesting level against the options' limit, and Depth-- before
            // the return releases it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A key missing from the map leaves Order at 0 and Controls null.
            int __Order__ = default(int);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel> __Controls__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel>);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each length has one candidate key, confirmed by comparing the integer built from
                // the key bytes. A length or integer mismatch falls to FAIL, and Skip there
                // consumes the value so the loop stays aligned.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 491327353423ul) goto FAIL;
                        __Order__ = reader.ReadInt32();
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8317145149216812867ul) goto FAIL;
                        __Controls__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel>>().Deserialize(ref reader, options);
                        continue;
                }

            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentPageModel(__Order__, __Controls__);
            reader.Depth--;
            return ____result;
        }
    }
}
