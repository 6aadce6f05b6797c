/*
 * Converts the payment-link result model to and from a MessagePack map keyed by property name.
 * Serialize writes a two-entry map, each entry being pre-encoded key bytes followed by the value.
 * Deserialize accepts entries in any order and in any number. It matches each key first by its
 * length, then either by its bytes or by a GetKey value. Matched values are collected into locals
 * and passed to the model's constructor. Both directions use the same key spans, so editing a span
 * changes the name that is written and the name that is accepted.
 */
#pragma warning disable 649, 168
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Resolvers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel>
    {
        /// <summary>
        /// Holds a leading header byte plus the key. WriteRaw emits all 20 bytes, while Deserialize
        /// drops the first byte with Slice(1) and compares the remaining 19 only against keys whose
        /// length is 19.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_ValidityPeriodHours() => new byte[20] { 179, 86, 97, 108, 105, 100, 105, 116, 121, 80, 101, 114, 105, 111, 100, 72, 111, 117, 114, 115 };

        // Hash => 1802398028ul
        private static ReadOnlySpan<byte> GetSpan_Link() => new byte[5] { 164, 76, 105, 110, 107 };


        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below, or a reader would
            // treat the following data as part of this map.
            writer.WriteMapHeader(2);

            writer.WriteRaw(GetSpan_ValidityPeriodHours());
            writer.Write(value.ValidityPeriodHours);

            writer.WriteRaw(GetSpan_Link());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Link, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once the options' maximum depth is passed;
            // the Depth-- after construction undoes it, so both must stay paired.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Keys missing from the input leave these defaults, so an empty map yields 0 hours and
            // a null Link.
            var __ValidityPeriodHours__ = default(int);
            var __Link__ = default(string);

            for (int i = 0; i < length; i++)
            {
                // Switching on length first means only 4- and 19-byte keys are ever compared; a
                // key that appears twice overwrites the earlier value.
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 19:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ValidityPeriodHours().Slice(1)))
                        {
                            __ValidityPeriodHours__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1802398028ul)
                        {
                            __Link__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Reached for unknown keys and for same-length keys whose bytes differ. The key is
                // already consumed, so Skip discards only its value. For example, a three-entry
                // map with one extra key runs the loop three times and skips once.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel(__ValidityPeriodHours__, __Link__);
            reader.Depth--;

            return ____result;
        }
    }

}
