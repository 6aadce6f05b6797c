/*
 * Encodes the card top-up initiate model as an eight-entry MessagePack map and rebuilds it from
 * one. Strings and the decimal Amount go through formatters taken from the options' resolver. The
 * int fields ExpiryMonth, ExpiryYear and ServiceType are written and read directly by the writer
 * and reader. Deserialize sorts each key by byte length, since several names share a length: the
 * six-byte names are told apart by one GetKey value, the eleven-byte names need a second GetKey
 * over their last bytes, and the ten- and twelve-byte names are compared byte for byte. Missing
 * keys pass zero or null to the constructor.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel>
    {
        /// <summary>
        /// Each span holds a header byte followed by the name bytes. WriteRaw copies the span
        /// unchanged, and Slice(1) strips the header when comparing keys during reading.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Number() { return new byte[]{166, 78, 117, 109, 98, 101, 114}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Cvv() { return new byte[]{163, 67, 118, 118}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Holder() { return new byte[]{166, 72, 111, 108, 100, 101, 114}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ExpiryMonth() { return new byte[]{171, 69, 120, 112, 105, 114, 121, 77, 111, 110, 116, 104}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ExpiryYear() { return new byte[]{170, 69, 120, 112, 105, 114, 121, 89, 101, 97, 114}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[]{166, 65, 109, 111, 117, 110, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ServiceType() { return new byte[]{171, 83, 101, 114, 118, 105, 99, 101, 84, 121, 112, 101}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CardCurrency() { return new byte[]{172, 67, 97, 114, 100, 67, 117, 114, 114, 101, 110, 99, 121}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Eight pairs are written below, and this count must change together with them.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_Number());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Number, options);
            writer.WriteRaw(GetSpan_Cvv());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Cvv, options);
            writer.WriteRaw(GetSpan_Holder());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Holder, options);
            writer.WriteRaw(GetSpan_ExpiryMonth());
            // Int values are written directly; the writer picks the smallest MessagePack integer
            // encoding that holds the value.
            writer.Write(value.ExpiryMonth);
            writer.WriteRaw(GetSpan_ExpiryYear());
            writer.Write(value.ExpiryYear);
            writer.WriteRaw(GetSpan_Amount());
            // MessagePack has no native decimal type, so Amount goes through the resolver's
            // formatter like the strings do.
            formatterResolver.GetFormatterWithVerify<global::System.Decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_ServiceType());
            writer.Write(value.ServiceType);
            writer.WriteRaw(GetSpan_CardCurrency());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.CardCurrency, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth and throws past the options' limit. Every return after
            // this point passes the Depth decrement below.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Number__ = default(global::System.String);
            var __Cvv__ = default(global::System.String);
            var __Holder__ = default(global::System.String);
            // Int locals start at zero, so a map without ExpiryMonth, ExpiryYear or ServiceType
            // produces zeros rather than an error.
            var __ExpiryMonth__ = default(global::System.Int32);
            var __ExpiryYear__ = default(global::System.Int32);
            var __Amount__ = default(global::System.Decimal);
            var __ServiceType__ = default(global::System.Int32);
            var __CardCurrency__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 6:
                        // The three six-byte names each fit in a single GetKey read, so the
                        // returned number alone identifies the key.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 125779768603982UL:
                                __Number__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 125779802091336UL:
                                __Holder__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 128017765461313UL:
                                __Amount__ = formatterResolver.GetFormatterWithVerify<global::System.Decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                break;
                        }

                        break;
                    case 3:
                        // One GetKey call consumes a three-byte key entirely, so a single
                        // inequality test decides the match.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7763523UL)
                        {
                            break;
                        }

                        __Cvv__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        // The first GetKey reads eight of the eleven bytes and advances the span.
                        // The nested GetKey then reads the remaining three, so both halves must
                        // match before a value is read. The two eleven-byte names are already
                        // separated by their first eight bytes.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 6081376176443647315UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6647929UL)
                                {
                                    break;
                                }

                                // ReadInt32 throws if the next value is not an integer or does not
                                // fit in 32 bits.
                                __ServiceType__ = reader.ReadInt32();
                                continue;
                            case 8020200043718932549UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6845550UL)
                                {
                                    break;
                                }

                                __ExpiryMonth__ = reader.ReadInt32();
                                continue;
                            default:
                                break;
                        }

                        break;
                    case 10:
                        // A ten-byte key is longer than one GetKey read, so it is compared byte
                        // for byte with the stored name minus its header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ExpiryYear().Slice(1)))
                        {
                            break;
                        }

                        __ExpiryYear__ = reader.ReadInt32();
                        continue;
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CardCurrency().Slice(1)))
                        {
                            break;
                        }

                        __CardCurrency__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                    default:
                        break;
                }

                // Only unmatched keys reach here; their values are skipped so the next key lines
                // up.
                reader.Skip();
            }

            // Arguments follow the constructor's parameter order. A key that appeared twice
            // contributes only its last value.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel(__Number__, __Cvv__, __Holder__, __ExpiryMonth__, __ExpiryYear__, __Amount__, __ServiceType__, __CardCurrency__);
            reader.Depth--;
            return ____result;
        }
    }
}
