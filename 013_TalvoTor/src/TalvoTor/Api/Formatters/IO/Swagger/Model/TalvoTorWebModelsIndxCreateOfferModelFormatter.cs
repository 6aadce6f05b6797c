/*
 * Converts an offer-creation request to and from a MessagePack map with four string keys: an
 * integer count, two flags and a decimal price. Serialize writes the pairs in a fixed order, and
 * only the price goes through a resolver formatter. Deserialize accepts any key order and skips
 * unknown keys. It then builds the model through its constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsIndxCreateOfferModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxCreateOfferModel>
    {
        private static ReadOnlySpan<byte> GetSpan_Count() => new byte[] { 165, 67, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_IsAnonymous() => new byte[] { 171, 73, 115, 65, 110, 111, 110, 121, 109, 111, 117, 115 };

        private static ReadOnlySpan<byte> GetSpan_IsBuy() => new byte[] { 165, 73, 115, 66, 117, 121 };

        private static ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxCreateOfferModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The four pairs written below must match this header count.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Count());
            // Count and both flags are written directly, matching the ReadInt32 and ReadBoolean
            // calls that read them back.
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_IsAnonymous());
            writer.Write(value.IsAnonymous);
            writer.WriteRaw(GetSpan_IsBuy());
            writer.Write(value.IsBuy);
            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxCreateOfferModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Count__ = default(int);
            var __IsAnonymous__ = default(bool);
            var __IsBuy__ = default(bool);
            // If a key is absent, the count and price remain zero and both flags remain false.
            var __Price__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // Three known keys share length five, so their packed values are compared
                        // in one switch to choose the field.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435459551824UL:
                                __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 500069396291UL:
                                __Count__ = reader.ReadInt32();
                                continue;
                            case 521658331977UL:
                                __IsBuy__ = reader.ReadBoolean();
                                continue;
                            default: goto FAIL;
                        }

                    // The only eleven-byte key is confirmed against the pre-encoded key without
                    // its first byte.
                    case 11:
                        if (!stringKey.SequenceEqual(GetSpan_IsAnonymous().Slice(1))) { goto FAIL; }

                        __IsAnonymous__ = reader.ReadBoolean();
                        continue;
                }
            }

            // The model is built with count, anonymity flag, buy flag and price in that order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxCreateOfferModel(__Count__, __IsAnonymous__, __IsBuy__, __Price__);
            reader.Depth--;
            return ____result;
        }
    }
}
