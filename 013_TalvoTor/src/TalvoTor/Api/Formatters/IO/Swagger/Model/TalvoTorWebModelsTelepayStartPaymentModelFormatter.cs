/*
 * Converts the start-payment request model to and from a MessagePack map of four entries: two
 * integers written directly, a string, and a list of payment parameter models handled by the
 * resolver's list formatter. Deserialize picks a branch by key length. Keys longer than eight
 * bytes are compared in full against the stored key bytes without their first byte. Shorter keys
 * are matched as one packed integer. The values collected in locals are passed to the model's
 * constructor after the whole map has been read.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;
using System.Collections.Generic;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayStartPaymentModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentModel>
    {

        private static ReadOnlySpan<byte> GetSpan_AmountCurrencyId() => new byte[] { 176, 65, 109, 111, 117, 110, 116, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        private static ReadOnlySpan<byte> GetSpan_SystemId() => new byte[] { 168, 83, 121, 115, 116, 101, 109, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_Parameters() => new byte[] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 };
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Four must equal the number of key/value pairs written below. Adding a property means
            // changing this count, this method's writes and the Deserialize switch together.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_AmountCurrencyId());
            // The integers go straight to the writer rather than through the resolver, and
            // Deserialize reads them back with ReadInt32.
            writer.Write(value.AmountCurrencyId);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_SystemId());
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_Parameters());
            // The element type is written by whatever formatter options.Resolver supplies for the
            // list of parameter models, and Deserialize uses the same lookup to read it.
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Serialize(ref writer, value.Parameters, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int propertyCount = reader.ReadMapHeader();
            // If an entry is missing, these defaults reach the constructor: zero for both integers
            // and null for the string and the list.
            int __AmountCurrencyId__ = default(int);
            string __Purse__ = default(string);
            int __SystemId__ = default(int);
            List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel> __Parameters__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>);
            
            for (int i = 0; i < propertyCount; i++)
            {
                ReadOnlySpan<byte> stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // A sixteen-byte key is longer than the eight bytes one packed ulong can hold.
                    // It is therefore compared byte by byte with the stored key after Slice(1)
                    // drops that key's leading byte. On a mismatch the value is skipped and the
                    // break leaves the length switch.
                    case 16:
                        if (!stringKey.SequenceEqual(GetSpan_AmountCurrencyId().Slice(1))) { reader.Skip(); break; }
                
                        __AmountCurrencyId__ = reader.ReadInt32();
                        break;
                    // Five- and eight-byte keys fit in one ulong. GetKey packs all their bytes, so
                    // a single constant comparison decides the match, and any other key of that
                    // length is skipped.
                    case 5:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435728577872UL:
                                __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    case 8:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7226427359605520723UL:
                                __SystemId__ = reader.ReadInt32();
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    // The ten-byte key is checked the same way as the sixteen-byte one, with a
                    // whole-span comparison, because it too is longer than one packed ulong.
                    case 10:
                        if (!stringKey.SequenceEqual(GetSpan_Parameters().Slice(1))) { reader.Skip(); break; }
                
                        __Parameters__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Deserialize(ref reader, options);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // The model is built only after the loop, so the result depends on the last value read
            // for each key and not on the order in which the keys arrived.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentModel(__AmountCurrencyId__, __Purse__, __SystemId__, __Parameters__);
            reader.Depth--;
            return ____result;
        }
    }

}
