/*
 * Converts the card top-up methods model to and from a MessagePack map keyed by property name,
 * holding a string Number, a decimal Amount and a string CardCurrency. Serialize writes all three
 * pairs in a fixed order. Deserialize accepts the pairs in any order: it stores each known value
 * in a local, skips the values of keys it does not know, and passes the locals to the model's
 * constructor. Keys missing from the input keep their defaults, so an empty map yields null
 * strings and a zero Amount.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel>
    {
        /// <summary>
        /// Each span is a complete MessagePack string, header byte included. Serialize copies it
        /// with WriteRaw, and Deserialize compares against it after dropping that first byte with
        /// Slice(1).
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Number() { return new byte[]{166, 78, 117, 109, 98, 101, 114}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[]{166, 65, 109, 111, 117, 110, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CardCurrency() { return new byte[]{172, 67, 97, 114, 100, 67, 117, 114, 114, 101, 110, 99, 121}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below, because a reader
            // relies on it to know how many entries follow.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Number());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Number, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<global::System.Decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_CardCurrency());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.CardCurrency, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the options' depth limit
            // is passed. The Depth decrement before the return undoes this step.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Number__ = default(global::System.String);
            var __Amount__ = default(global::System.Decimal);
            var __CardCurrency__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                // Keys are grouped by byte length first and then matched. A match reads the value
                // and continues to the next entry. Any miss falls through to reader.Skip, which
                // consumes the unread value so the next key starts in the right place. For
                // example, a four-entry map with one unknown key runs the loop four times and
                // skips one value.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 6:
                        // GetKey packs the key's bytes into one number and advances the span. Both
                        // six-byte names fit in a single read, so one comparison decides each
                        // match.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 125779768603982UL:
                                __Number__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 128017765461313UL:
                                __Amount__ = formatterResolver.GetFormatterWithVerify<global::System.Decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                break;
                        }

                        break;
                    case 12:
                        // A twelve-byte key does not fit in one GetKey read, so it is compared
                        // byte for byte against the stored name without its header.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CardCurrency().Slice(1)))
                        {
                            break;
                        }

                        __CardCurrency__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                    default:
                        break;
                }

                reader.Skip();
            }

            // If a key appears twice in the input, only its last value reaches the constructor.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel(__Number__, __Amount__, __CardCurrency__);
            reader.Depth--;
            return ____result;
        }
    }
}
