/*
 * Converts a confirmation-initiate result to and from a MessagePack map keyed by property name.
 * Each key is held as a pre-encoded byte array. Serialize writes those bytes raw ahead of each
 * value, and Deserialize compares incoming keys against the same arrays minus their first byte.
 * Strings, the Guid and the decimal go through formatters taken from the options' resolver, while
 * the integer fields are written and read directly. Deserialize gathers the values into locals and
 * builds the object through its constructor only after the whole map has been read.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no instance state, since every key array comes from a static method, so one instance
    /// can serve any number of calls.
    /// </summary>
    public sealed class TalvoTorWebModelsConfirmationConfirmationInitiateResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateResult>
    {

        /// <summary>
        /// Each array is a MessagePack string header byte followed by the key bytes. For keys up to
        /// 31 bytes the header is 160 plus the length, so 174 marks a 14-byte key, which is why
        /// Deserialize looks for this key under case 14.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_ConfirmationId() { return new byte[] { 174, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Account() { return new byte[] { 167, 65, 99, 99, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Challenge() { return new byte[] { 169, 67, 104, 97, 108, 108, 101, 110, 103, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_RetryMs() { return new byte[] { 167, 82, 101, 116, 114, 121, 77, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Recepient() { return new byte[] { 169, 82, 101, 99, 101, 112, 105, 101, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_SmsId() { return new byte[] { 165, 83, 109, 115, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Base64Image() { return new byte[] { 171, 66, 97, 115, 101, 54, 52, 73, 109, 97, 103, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Sid() { return new byte[] { 163, 83, 105, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Aid() { return new byte[] { 163, 65, 105, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_AnswerLength() { return new byte[] { 172, 65, 110, 115, 119, 101, 114, 76, 101, 110, 103, 116, 104 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateResult value, MessagePackSerializerOptions options)
        {
            // A null object is written as a single nil, which Deserialize turns back into null
            // through TryReadNil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below; adding or removing
            // a property means changing 11 here, or a reader will misparse everything after this
            // map.
            writer.WriteMapHeader(11);
            // The key bytes already include their string header, so WriteRaw emits them unchanged
            // instead of encoding the name on each call.
            writer.WriteRaw(GetSpan_ConfirmationId());
            // GetFormatterWithVerify throws if the resolver has no formatter for the type, so the
            // options must carry a resolver covering Guid, string and decimal.
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.ConfirmationId, options);
            writer.WriteRaw(GetSpan_Account());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
            writer.WriteRaw(GetSpan_Challenge());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
            writer.WriteRaw(GetSpan_RetryMs());
            // Integer fields go straight to the writer, which picks the smallest MessagePack
            // integer form that holds the value.
            writer.Write(value.RetryMs);
            writer.WriteRaw(GetSpan_Recepient());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Recepient, options);
            writer.WriteRaw(GetSpan_SmsId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SmsId, options);
            writer.WriteRaw(GetSpan_Base64Image());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Base64Image, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Sid());
            // Sid is a long and is read back with ReadInt64, while Aid and AnswerLength use
            // ReadInt32.
            writer.Write(value.Sid);
            writer.WriteRaw(GetSpan_Aid());
            writer.Write(value.Aid);
            writer.WriteRaw(GetSpan_AnswerLength());
            writer.Write(value.AnswerLength);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the options' limit is
            // passed; the matching decrement comes just before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // Keys may arrive in any order and any may be missing; each local starts at its type's
            // default, so an absent key leaves, for example, RetryMs at 0 and Account null.
            var length = reader.ReadMapHeader();
            var __ConfirmationId__ = default(System.Guid);
            var __Account__ = default(string);
            var __Challenge__ = default(string);
            var __RetryMs__ = default(int);
            var __Recepient__ = default(string);
            var __SmsId__ = default(string);
            var __Base64Image__ = default(string);
            var __Amount__ = default(decimal);
            var __Sid__ = default(long);
            var __Aid__ = default(int);
            var __AnswerLength__ = default(int);

            for (int i = 0; i < length; i++)
            {
                // The key is read as raw bytes, and switching on its length narrows the candidates
                // before a byte-by-byte compare. Slice(1) drops the stored header byte, because
                // the span holds only the key's content.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Two keys share length 3, so they are tried in turn; a 3-byte key matching
                    // neither leaves the switch and is skipped.
                    case 3:
                        if (stringKey.SequenceEqual(GetSpan_Sid().Slice(1)))
                        {
                            // A repeated key overwrites the earlier value, so the last occurrence
                            // wins.
                            __Sid__ = reader.ReadInt64();
                            continue;
                        }
                        if (stringKey.SequenceEqual(GetSpan_Aid().Slice(1)))
                        {
                            __Aid__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 5:
                        if (stringKey.SequenceEqual(GetSpan_SmsId().Slice(1)))
                        {
                            __SmsId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 6:
                        if (stringKey.SequenceEqual(GetSpan_Amount().Slice(1)))
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 7:
                        if (stringKey.SequenceEqual(GetSpan_RetryMs().Slice(1)))
                        {
                            __RetryMs__ = reader.ReadInt32();
                            continue;
                        }
                        if (stringKey.SequenceEqual(GetSpan_Account().Slice(1)))
                        {
                            __Account__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 9:
                        if (stringKey.SequenceEqual(GetSpan_Challenge().Slice(1)))
                        {
                            __Challenge__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (stringKey.SequenceEqual(GetSpan_Recepient().Slice(1)))
                        {
                            __Recepient__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 11:
                        if (stringKey.SequenceEqual(GetSpan_Base64Image().Slice(1)))
                        {
                            __Base64Image__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 12:
                        if (stringKey.SequenceEqual(GetSpan_AnswerLength().Slice(1)))
                        {
                            __AnswerLength__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 14:
                        if (stringKey.SequenceEqual(GetSpan_ConfirmationId().Slice(1)))
                        {
                            __ConfirmationId__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // An unrecognised key, including one of a known length with different bytes, has
                // its value skipped, so the next pass starts on a key again.
                reader.Skip();
            }

            // Arguments must follow the constructor's parameter order; several are same-typed
            // strings or ints, so a swap would still compile and silently mix fields.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateResult(__ConfirmationId__, __Account__, __Challenge__, __RetryMs__, __Recepient__, __SmsId__, __Base64Image__, __Amount__, __Sid__, __Aid__, __AnswerLength__);
            // Balances the DepthStep above so sibling objects read afterwards see the right depth.
            reader.Depth--;
            return ____result;
        }
    }
}
