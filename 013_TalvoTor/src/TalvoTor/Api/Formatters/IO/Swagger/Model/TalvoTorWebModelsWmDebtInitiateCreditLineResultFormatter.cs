/*
 * Converts an InitiateCreditLineResult model to and from an eleven-entry MessagePack map keyed by
 * property name. Serialize writes each pre-encoded key followed by its value, writing the int
 * fields directly and sending strings, decimals and the Guid through resolver formatters.
 * Deserialize reads keys in any order, choosing a branch by key length and then by the key's
 * bytes. It skips unknown keys and builds the result through the constructor, using locals that
 * keep their defaults when a key is absent.
 */
#pragma warning disable 1591

#pragma warning disable 8019
#pragma warning disable 1573
#pragma warning disable 1591
#pragma warning disable 8073
#pragma warning disable 3016
#pragma warning disable 8603

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;

    /// <summary>TalvoTorWebModelsWmDebtInitiateCreditLineResult</summary>
    /// <summary>
    /// TalvoTorWebModelsWmDebtInitiateCreditLineResult
    ///  Formatter class for MessagePack serialization and deserialization
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtInitiateCreditLineResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtInitiateCreditLineResult>
    {

        /// <summary>
        /// Each key span holds a MessagePack string header followed by the key bytes. Only
        /// Challenge is compared byte for byte in Deserialize; the other keys are matched through
        /// numeric constants that must be kept in step with these bytes.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_AnswerLength() => new byte[] { 172, 65, 110, 115, 119, 101, 114, 76, 101, 110, 103, 116, 104 };

        private static System.ReadOnlySpan<byte> GetSpan_SecureSmsId() => new byte[] { 171, 83, 101, 99, 117, 114, 101, 83, 109, 115, 73, 100 };

        private static System.ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };

        private static System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };

        private static System.ReadOnlySpan<byte> GetSpan_Periodicity() => new byte[] { 171, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 121 };

        private static System.ReadOnlySpan<byte> GetSpan_Period() => new byte[] { 166, 80, 101, 114, 105, 111, 100 };

        private static System.ReadOnlySpan<byte> GetSpan_DailyPercent() => new byte[] { 172, 68, 97, 105, 108, 121, 80, 101, 114, 99, 101, 110, 116 };

        private static System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[] { 164, 87, 109, 105, 100 };

        private static System.ReadOnlySpan<byte> GetSpan_WmidNick() => new byte[] { 168, 87, 109, 105, 100, 78, 105, 99, 107 };

        private static System.ReadOnlySpan<byte> GetSpan_OperationId() => new byte[] { 171, 79, 112, 101, 114, 97, 116, 105, 111, 110, 73, 100 };

        private static System.ReadOnlySpan<byte> GetSpan_Challenge() => new byte[] { 169, 67, 104, 97, 108, 108, 101, 110, 103, 101 };

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtInitiateCreditLineResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil, and Deserialize returns null for it.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Eleven pairs are written below, and the header count must stay equal to the number
            // of pairs.
            writer.WriteMapHeader(11);
            writer.WriteRaw(GetSpan_AnswerLength());
            // AnswerLength, Periodicity and Period are plain ints written directly, and
            // Deserialize reads them back with ReadInt32.
            writer.Write(value.AnswerLength);
            writer.WriteRaw(GetSpan_SecureSmsId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SecureSmsId, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Periodicity());
            writer.Write(value.Periodicity);
            writer.WriteRaw(GetSpan_Period());
            writer.Write(value.Period);
            writer.WriteRaw(GetSpan_DailyPercent());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DailyPercent, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_WmidNick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.WmidNick, options);
            writer.WriteRaw(GetSpan_OperationId());
            // The Guid goes through the resolver's Guid formatter, so its wire form depends on
            // that formatter, and Deserialize reads it with the same formatter type.
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_Challenge());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtInitiateCreditLineResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil token is consumed and yields null.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this object toward the nesting limit, and the decrement before
            // returning restores the depth.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __AnswerLength__ = default(int);
            var __SecureSmsId__ = default(string);
            var __Purse__ = default(string);
            var __Amount__ = default(decimal);
            var __Periodicity__ = default(int);
            var __Period__ = default(int);
            var __DailyPercent__ = default(decimal);
            var __Wmid__ = default(string);
            var __WmidNick__ = default(string);
            // A missing OperationId leaves the default Guid in the result; missing ints and
            // decimals stay 0 and missing strings stay null.
            var __OperationId__ = default(global::System.Guid);
            var __Challenge__ = default(string);

            for (int i = 0; i < length; i++)
            {
                // The key is read as raw bytes, and its length picks the branch.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Every unmatched key ends here, and its whole value is skipped so the loop
                    // stays aligned on the next key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 12:
                        // Twelve-byte keys exceed one ulong. The first GetKey consumes eight bytes
                        // and selects the candidate, and the second GetKey inside the case checks
                        // the remaining four, so both parts must match before the value is read.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7299334876182048321UL: // AnswerLength
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1752459118UL)
                                {
                                    goto FAIL;
                                }

                                __AnswerLength__ = reader.ReadInt32();
                                continue;
                            case 8243083175411671364UL: // DailyPercent
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1953391971UL)
                                {
                                    goto FAIL;
                                }

                                __DailyPercent__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 11:
                        // Eleven-byte keys are matched the same way, eight bytes and then the
                        // remaining three, which separates Periodicity, SecureSmsId and
                        // OperationId.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7163367111982736720UL: // Periodicity
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7959657UL)
                                {
                                    goto FAIL;
                                }

                                __Periodicity__ = reader.ReadInt32();
                                continue;
                            case 7877751715471254867UL: // SecureSmsId
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6572403UL)
                                {
                                    goto FAIL;
                                }

                                __SecureSmsId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8028075772644520015UL: // OperationId
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6572398UL)
                                {
                                    goto FAIL;
                                }

                                __OperationId__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 5:
                        // Purse is the only five-byte key, and it fits in one ulong comparison.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435728577872UL)
                        {
                            goto FAIL;
                        }

                        __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        // Period and Amount share length six and are told apart by a single
                        // comparison.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 110429673252176UL: // Period
                                __Period__ = reader.ReadInt32();
                                continue;
                            case 128017765461313UL: // Amount
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 4:
                        // Wmid is the only four-byte key here, so one constant decides between
                        // reading and skipping.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1684630871UL)
                        {
                            goto FAIL;
                        }

                        __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7738144370165640535UL)
                        {
                            goto FAIL;
                        }

                        __WmidNick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        // Challenge is compared against its stored bytes after Slice(1) removes
                        // the header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_Challenge().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __Challenge__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Arguments are passed positionally, so this list must follow the constructor's
            // parameter order; a mismatch between two same-typed fields would go unnoticed.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtInitiateCreditLineResult(__AnswerLength__, __SecureSmsId__, __Purse__, __Amount__, __Periodicity__, __Period__, __DailyPercent__, __Wmid__, __WmidNick__, __OperationId__, __Challenge__);
            // Restores the depth raised by DepthStep before the result is returned.
            reader.Depth--;
            return ____result;
        }
    }
}
