/*
 * Serializes the card-attach initiation model as a seven-entry MessagePack map keyed by property
 * names. It has six strings, which go through the resolver, and one int that is written directly.
 * Deserialize matches short keys by packed value and longer ones byte by byte against the stored
 * spans. It skips unknown keys and constructs the model once every pair has been read.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Buffers;
    using MessagePack;

    /// <summary>
    /// Stateless formatter shared across calls; Serialize and Deserialize depend on the same key
    /// spans for the longer keys.
    /// </summary>
    public sealed class TalvoTorWebModelsCardAttachCardAttachInitiateModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardAttachCardAttachInitiateModel>
    {

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardAttachCardAttachInitiateModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Seven pairs follow, six strings then one int, and the header count must match them.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_Number());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Number, options);
            writer.WriteRaw(GetSpan_Cvv());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Cvv, options);
            writer.WriteRaw(GetSpan_Holder());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Holder, options);
            writer.WriteRaw(GetSpan_ExpiryMonth());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ExpiryMonth, options);
            writer.WriteRaw(GetSpan_ExpiryYear());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ExpiryYear, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_PseudoPurseSystemId());
            // PseudoPurseSystemId is an int written with the writer's integer overload, which
            // chooses the smallest MessagePack integer encoding for the value.
            writer.Write(value.PseudoPurseSystemId);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCardAttachCardAttachInitiateModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Number__ = default(string);
            var __Cvv__ = default(string);
            var __Holder__ = default(string);
            var __ExpiryMonth__ = default(string);
            var __ExpiryYear__ = default(string);
            var __Purse__ = default(string);
            // An absent PseudoPurseSystemId stays 0, and absent string fields stay null.
            var __PseudoPurseSystemId__ = default(int);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 6:
                        // Number and Holder are both 6 bytes long, so the packed 6-byte value
                        // tells them apart.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 125779768603982UL: // Number
                                __Number__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 125779802091336UL: // Holder
                                __Holder__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 3:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7763523UL: // Cvv
                                __Cvv__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 11:
                        // Keys of 11, 10 and 19 bytes are compared with SequenceEqual after
                        // Slice(1) removes the span's header byte. For example, the ExpiryMonth
                        // span is 12 bytes, and 12 - 1 = 11 matches this case's length.
                        if (!stringKey.SequenceEqual(GetSpan_ExpiryMonth().Slice(1))) goto FAIL;

                        __ExpiryMonth__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        if (!stringKey.SequenceEqual(GetSpan_ExpiryYear().Slice(1))) goto FAIL;

                        __ExpiryYear__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435728577872UL: // Purse
                                __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 19:
                        if (!stringKey.SequenceEqual(GetSpan_PseudoPurseSystemId().Slice(1))) goto FAIL;

                        // Reads the integer value into an int, whichever MessagePack integer
                        // format was used to write it.
                        __PseudoPurseSystemId__ = reader.ReadInt32();
                        continue;
                }
            }

            // The values are passed in the constructor's order, which matches the order Serialize
            // writes them. A duplicated key keeps its last value.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardAttachCardAttachInitiateModel(__Number__, __Cvv__, __Holder__, __ExpiryMonth__, __ExpiryYear__, __Purse__, __PseudoPurseSystemId__);
            reader.Depth--;
            return ____result;
        }
        private static System.ReadOnlySpan<byte> GetSpan_Number() { return new byte[] { 166, 78, 117, 109, 98, 101, 114 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Cvv() { return new byte[] { 163, 67, 118, 118 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Holder() { return new byte[] { 166, 72, 111, 108, 100, 101, 114 }; }

        private static System.ReadOnlySpan<byte> GetSpan_ExpiryMonth() { return new byte[] { 171, 69, 120, 112, 105, 114, 121, 77, 111, 110, 116, 104 }; }

        private static System.ReadOnlySpan<byte> GetSpan_ExpiryYear() { return new byte[] { 170, 69, 120, 112, 105, 114, 121, 89, 101, 97, 114 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Purse() { return new byte[] { 165, 80, 117, 114, 115, 101 }; }

        private static System.ReadOnlySpan<byte> GetSpan_PseudoPurseSystemId() { return new byte[] { 179, 80, 115, 101, 117, 100, 111, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 }; }
    }
}
