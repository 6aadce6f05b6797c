/*
 * Converts a payment form model to and from a MessagePack map with two string keys: an integer
 * order and a list of page models. Serialize writes the keys from prebuilt byte spans and hands
 * the list to the formatter that the options' resolver supplies. Deserialize accepts the keys in
 * any order and fills locals. Only after the whole map is read does it call the two-argument
 * constructor. A nil on the wire comes back as null, matching what Serialize writes for a null
 * value.
 */
using System;
using MessagePack;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayPaymentFormModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentFormModel>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_Order() { return new byte[6] { 165, 79, 114, 100, 101, 114 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Pages() { return new byte[6] { 165, 80, 97, 103, 101, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentFormModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header announces exactly two entries, so the two key/value pairs below must stay
            // in step with it; otherwise a reader consumes the wrong number of items.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Order());
            writer.Write(value.Order);
            writer.WriteRaw(GetSpan_Pages());
            // The list's wire form, including how each page model is written, depends entirely on
            // the formatter the resolver returns for this list type.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentPageModel>>().Serialize(ref writer, value.Pages, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentFormModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            // DepthStep counts this object against the nesting limit in the options' security
            // settings, and the reader.Depth-- before the return gives it back.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A key absent from the map leaves these defaults: a missing Order becomes 0 and
            // missing Pages becomes null.
            int __Order__ = default(int);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentPageModel> __Pages__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentPageModel>);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys are filtered first by byte length and then compared as an integer built
                // from their bytes. Anything unmatched reaches FAIL, where Skip consumes its value
                // so the loop stays aligned on the next key.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 491327353423ul:
                                // If the map repeats a key, the later value overwrites the earlier
                                // one.
                                __Order__ = reader.ReadInt32();
                                continue;
                            case 495622512976ul:
                                __Pages__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentPageModel>>().Deserialize(ref reader, options);
                                continue;
                        }
                }

            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentFormModel(__Order__, __Pages__);
            reader.Depth--;
            return ____result;
        }
    }
}
