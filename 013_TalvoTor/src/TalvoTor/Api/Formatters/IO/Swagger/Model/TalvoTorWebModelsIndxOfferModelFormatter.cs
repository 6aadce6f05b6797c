/*
 * Converts an offer model to and from a MessagePack map keyed by strings. Serialize writes a
 * three-entry map, with each key emitted as stored raw bytes followed by its value. Deserialize
 * reads the entries in any order, keeps the ones it recognises, skips the rest and passes the
 * collected values to the model constructor. Key bytes and key numbers must stay in step across
 * both methods.
 */
using MessagePack;
using MessagePack.Internal;
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Runtime.CompilerServices;
    using global::IO.Swagger.Client;
    using System;
    using global::MessagePack.Formatters;

    public sealed class TalvoTorWebModelsIndxOfferModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxOfferModel>
    {
        static ReadOnlySpan<byte> GetSpan_IsBuy() => new byte[] { 165, 73, 115, 66, 117, 121 };
        static ReadOnlySpan<byte> GetSpan_Notes() => new byte[] { 165, 78, 111, 116, 101, 115 };
        static ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxOfferModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Begin object
            writer.WriteMapHeader(3);

            // The header promised three entries, so exactly three key/value pairs must follow it;
            // a changed count without a matching pair would misalign every reader.
            writer.WriteRaw(GetSpan_IsBuy());
            writer.Write(value.IsBuy);

            writer.WriteRaw(GetSpan_Notes());
            writer.Write(value.Notes);

            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);

            // End object

        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxOfferModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws past the configured maximum;
            // the Depth-- before returning keeps the count balanced.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A key missing from the input leaves its default, e.g. a map holding only a price
            // yields false and 0 for the others; a repeated key overwrites the earlier value.
            var __IsBuy__ = default(bool);
            var __Notes__ = default(int);
            var __Price__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only five-byte keys can match; any other length, say seven, has its value
                // skipped so the next pass starts on a key.
                if (stringKey.Length != 5)
                {
                    reader.Skip();
                    continue;
                }

                // GetKey turns the key bytes into one number, so each case is a single integer
                // compare.
                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                {
                    case 435459551824UL:
                        __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 495623368526UL:
                        __Notes__ = reader.ReadInt32();
                        continue;
                    case 521658331977UL:
                        __IsBuy__ = reader.ReadBoolean();
                        continue;
                    default:
                        reader.Skip();
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxOfferModel(__IsBuy__, __Notes__, __Price__);
            reader.Depth--;
            return ____result;
        }
    }

}
