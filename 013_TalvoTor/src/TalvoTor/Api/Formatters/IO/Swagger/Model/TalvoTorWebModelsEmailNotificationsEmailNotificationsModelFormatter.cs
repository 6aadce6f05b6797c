/*
 * Converts the email-notification settings model to and from a MessagePack map keyed by property
 * name, holding one string and seven boolean flags. Serialize writes a fixed eight-entry map in a
 * set order, and each key comes from a pre-encoded byte span followed by its value. Deserialize
 * accepts entries in any order, picks the field by key length and then by the exact key bytes, and
 * skips keys it does not recognize. It then passes the collected values to the model's
 * constructor. Both directions share the same key spans, so a key must be changed in one place
 * only.
 */
using System;
using System.Runtime.CompilerServices;
using MessagePack;
using MessagePack.Formatters;

#pragma warning disable CS8019
#pragma warning disable SA1403
#pragma warning disable SA1649
#pragma warning disable SA1313
#pragma warning disable SA1312
#pragma warning disable SA1204
#pragma warning disable SA1213
#pragma warning disable SA1209
#pragma warning disable SA1208
#pragma warning disable SA1307
#pragma warning disable CSE0003
#pragma warning disable CSE0002
#pragma warning disable CS1591

namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
    /// <summary>
    /// Holds no fields, so one instance carries no state between calls.
    /// </summary>
    public sealed class TalvoTorWebModelsEmailNotificationsEmailNotificationsModelFormatter: IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsEmailNotificationsEmailNotificationsModel> {
        /// <summary>
        /// Each GetSpan_ method returns a map key already encoded as a MessagePack string: the
        /// first byte is the string header and the rest are the key's bytes, which is why
        /// Deserialize compares against Slice(1).
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Email() {
            return new byte[]{165, 69, 109, 97, 105, 108};
        }
        static ReadOnlySpan<byte> GetSpan_Message() {
            return new byte[]{167, 77, 101, 115, 115, 97, 103, 101};
        }
        static ReadOnlySpan<byte> GetSpan_Transaction() {
            return new byte[]{171, 84, 114, 97, 110, 115, 97, 99, 116, 105, 111, 110};
        }
        static ReadOnlySpan<byte> GetSpan_InInvoice() {
            return new byte[]{169, 73, 110, 73, 110, 118, 111, 105, 99, 101};
        }
        static ReadOnlySpan<byte> GetSpan_RejectedInvoice() {
            return new byte[]{175, 82, 101, 106, 101, 99, 116, 101, 100, 73, 110, 118, 111, 105, 99, 101};
        }
        static ReadOnlySpan<byte> GetSpan_OutgoingTransaction() {
            return new byte[]{179, 79, 117, 116, 103, 111, 105, 110, 103, 84, 114, 97, 110, 115, 97, 99, 116, 105, 111, 110};
        }
        static ReadOnlySpan<byte> GetSpan_LoginSuccess() {
            return new byte[]{172, 76, 111, 103, 105, 110, 83, 117, 99, 99, 101, 115, 115};
        }
        static ReadOnlySpan<byte> GetSpan_LoginFailedAttempt() {
            return new byte[]{178, 76, 111, 103, 105, 110, 70, 97, 105, 108, 101, 100, 65, 116, 116, 101, 109, 112, 116};
        }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsEmailNotificationsEmailNotificationsModel value, MessagePackSerializerOptions options) {
            // A null model is written as a single nil, which Deserialize turns back into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below; adding a property
            // means raising it and adding both a key span and a write, or readers will misparse
            // the stream.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_Email());
            // Email, a string, goes through the resolver's string formatter, while the seven flags
            // are plain booleans written directly with writer.Write.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Email, options);
            writer.WriteRaw(GetSpan_Message());
            writer.Write(value.Message);
            writer.WriteRaw(GetSpan_Transaction());
            writer.Write(value.Transaction);
            writer.WriteRaw(GetSpan_InInvoice());
            writer.Write(value.InInvoice);
            writer.WriteRaw(GetSpan_RejectedInvoice());
            writer.Write(value.RejectedInvoice);
            writer.WriteRaw(GetSpan_OutgoingTransaction());
            writer.Write(value.OutgoingTransaction);
            writer.WriteRaw(GetSpan_LoginSuccess());
            writer.Write(value.LoginSuccess);
            writer.WriteRaw(GetSpan_LoginFailedAttempt());
            writer.Write(value.LoginFailedAttempt);
        }
        public global::IO.Swagger.Model.TalvoTorWebModelsEmailNotificationsEmailNotificationsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options) {
            // A nil in place of the map yields null, matching Serialize's null case.
            if (reader.TryReadNil())
            {
                return null;
            }
            // DepthStep raises reader.Depth and enforces the options' nesting limit; the decrement
            // before returning must stay paired with it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Fields absent from the map keep these defaults: null for Email and false for each
            // flag.
            var __Email__ = default(string);
            var __Message__ = default(bool);
            var __Transaction__ = default(bool);
            var __InInvoice__ = default(bool);
            var __RejectedInvoice__ = default(bool);
            var __OutgoingTransaction__ = default(bool);
            var __LoginSuccess__ = default(bool);
            var __LoginFailedAttempt__ = default(bool);

            // Entries may arrive in any order; a repeated key overwrites the earlier value, so the
            // last one wins.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on key length first leaves at most one candidate key per length, and
                // only then are the bytes compared.
                switch (stringKey.Length)
                {
                    // Unknown lengths and mismatched keys both land here, and Skip consumes the
                    // entry's value so the next iteration starts at a key; for example, a 10-byte
                    // key matches no case and its value is skipped.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        {
                            // Short keys are matched by comparing the integer GetKey builds from
                            // their bytes against a constant; a different key of the same length
                            // fails and jumps to FAIL.
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 465624460613)
                            {
                                goto FAIL;
                            }
                            __Email__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                    case 7:
                        {
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28542640894207309)
                            {
                                goto FAIL;
                            }
                            __Message__ = reader.ReadBoolean();
                            continue;
                        }
                    case 11:
                        {
                            // Longer keys are compared byte by byte with the stored span minus its
                            // header byte.
                            if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Transaction().Slice(1)))
                            {
                                goto FAIL;
                            }
                            __Transaction__ = reader.ReadBoolean();
                            continue;
                        }
                    case 9:
                        {
                            if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_InInvoice().Slice(1)))
                            {
                                goto FAIL;
                            }
                            __InInvoice__ = reader.ReadBoolean();
                            continue;
                        }
                    case 15:
                        {
                            if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_RejectedInvoice().Slice(1)))
                            {
                                goto FAIL;
                            }
                            __RejectedInvoice__ = reader.ReadBoolean();
                            continue;
                        }
                    case 19:
                        {
                            if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_OutgoingTransaction().Slice(1)))
                            {
                                goto FAIL;
                            }
                            __OutgoingTransaction__ = reader.ReadBoolean();
                            continue;
                        }
                    case 12:
                        {
                            if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_LoginSuccess().Slice(1)))
                            {
                                goto FAIL;
                            }
                            __LoginSuccess__ = reader.ReadBoolean();
                            continue;
                        }
                    case 18:
                        {
                            if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_LoginFailedAttempt().Slice(1)))
                            {
                                goto FAIL;
                            }
                            __LoginFailedAttempt__ = reader.ReadBoolean();
                            continue;
                        }
                }
            }

            // All eight values go to the constructor in its parameter order, so reordering the
            // constructor's parameters requires reordering this call.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsEmailNotificationsEmailNotificationsModel(__Email__, __Message__, __Transaction__, __InInvoice__, __RejectedInvoice__, __OutgoingTransaction__, __LoginSuccess__, __LoginFailedAttempt__);
            // Undoes the DepthStep above once the whole map has been read.
            reader.Depth--;
            return ____result;
        }
    }
}
