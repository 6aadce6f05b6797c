/*
 * Converts the merchant payment details model to and from a MessagePack map of seven string-keyed
 * entries. Serialize writes each precomputed key span followed by its value. SystemId is written
 * directly as an integer, and every other value goes through the resolver. Deserialize accepts
 * entries in any order, dispatches on key length and then compares 8-byte chunks or the whole key,
 * skips what it does not recognise, and calls the model's constructor with the collected values.
 */
using System;
using System.Buffers;
using System.Linq;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters
{
    namespace IO.Swagger.Model
    {
        /// <summary>
        /// Stateless, so one instance can be reused across calls. The global:: prefix is needed
        /// because the enclosing nested IO.Swagger.Model namespace would otherwise capture the
        /// model type names.
        /// </summary>
        public sealed class TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel>
        {
            /// <summary>
            /// Each span is a wire-ready key: a header byte plus the key bytes. WriteRaw emits it
            /// as it stands, and Deserialize compares input against it after Slice(1) removes the
            /// header. The literal is read from static data on every call without allocating.
            /// </summary>
            private static ReadOnlySpan<byte> GetSpan_ToPurse()
            {
                return new byte[] { 167, 84, 111, 80, 117, 114, 115, 101 };
            }
            private static ReadOnlySpan<byte> GetSpan_FromPurse()
            {
                return new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };
            }
            private static ReadOnlySpan<byte> GetSpan_Amount()
            {
                return new byte[] { 166, 65, 109, 111, 117, 110, 116 };
            }
            private static ReadOnlySpan<byte> GetSpan_Comission()
            {
                return new byte[] { 169, 67, 111, 109, 105, 115, 115, 105, 111, 110 };
            }
            private static ReadOnlySpan<byte> GetSpan_SmsComission()
            {
                return new byte[] { 172, 83, 109, 115, 67, 111, 109, 105, 115, 115, 105, 111, 110 };
            }
            private static ReadOnlySpan<byte> GetSpan_SystemId()
            {
                return new byte[] { 168, 83, 121, 115, 116, 101, 109, 73, 100 };
            }
            private static ReadOnlySpan<byte> GetSpan_SessionId()
            {
                return new byte[] { 169, 83, 101, 115, 115, 105, 111, 110, 73, 100 };
            }

            /// <summary>
            /// A null model is written as nil and comes back as null.
            /// </summary>
            public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel value, MessagePackSerializerOptions options)
            {
                if (value == null)
                {
                    writer.WriteNil();
                    return;
                }

                IFormatterResolver formatterResolver = options.Resolver;
                // The count 7 must equal the number of pairs written below, or readers will
                // consume the wrong number of entries.
                writer.WriteMapHeader(7);
                writer.WriteRaw(GetSpan_ToPurse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
                writer.WriteRaw(GetSpan_FromPurse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
                writer.WriteRaw(GetSpan_Amount());
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
                writer.WriteRaw(GetSpan_Comission());
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comission, options);
                writer.WriteRaw(GetSpan_SmsComission());
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.SmsComission, options);
                writer.WriteRaw(GetSpan_SystemId());
                // SystemId is written directly and read back with ReadInt32, which throws if the
                // value does not fit in an int.
                writer.Write(value.SystemId);
                writer.WriteRaw(GetSpan_SessionId());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SessionId, options);
            }

            /// <summary>
            /// Returns null for nil input. DepthStep records one more nesting level against the
            /// security limit in options, and Depth-- reverses it before the result is returned.
            /// </summary>
            public global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
            {
                if (reader.TryReadNil())
                {
                    return null;
                }

                options.Security.DepthStep(ref reader);
                IFormatterResolver formatterResolver = options.Resolver;
                // The input's own entry count drives the loop, and fields whose keys are absent
                // keep the defaults set below.
                int length = reader.ReadMapHeader();
                string __ToPurse__ = default(string);
                string __FromPurse__ = default(string);
                decimal __Amount__ = default(decimal);
                decimal __Comission__ = default(decimal);
                decimal __SmsComission__ = default(decimal);
                int __SystemId__ = default(int);
                string __SessionId__ = default(string);

                for (int i = 0; i < length; i++)
                {
                    // Key bytes are grouped by length. GetKey pulls up to 8 bytes off the front as
                    // a ulong and advances the span, so keys of 6, 7 and 8 bytes are each settled
                    // by one comparison.
                    var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                    switch (stringKey.Length)
                    {
                        // A key whose length is not listed is unknown, and Skip consumes its value
                        // to keep the reader aligned.
                        default:
                            reader.Skip();
                            continue;
                        case 6:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313uL) { reader.Skip(); continue; }

                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;

                        case 7:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28555908079447892uL) { reader.Skip(); continue; }

                            __ToPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;

                        case 8:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226427359605520723uL) { reader.Skip(); continue; }

                            __SystemId__ = reader.ReadInt32();
                            continue;

                        case 9:
                            {
                                // Three 9-byte keys are distinguished by their first 8 bytes,
                                // which GetKey consumes. The single remaining byte, stringKey[0],
                                // must then equal the expected last byte of the chosen candidate.
                                // For example, a correct 8-byte prefix followed by a byte other
                                // than 100 is skipped.
                                ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                                if (key == 5291289110906103123uL)
                                {
                                    if (stringKey[0] != 100) { reader.Skip(); continue; }

                                    __SessionId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                else if (key == 8028074750291832643uL)
                                {
                                    if (stringKey[0] != 110) { reader.Skip(); continue; }

                                    __Comission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }
                                else if (key == 8318840450000581190uL)
                                {
                                    if (stringKey[0] != 101) { reader.Skip(); continue; }

                                    __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                else { reader.Skip(); continue; }
                            }

                        case 12:
                            // The only 12-byte key is compared in full against the stored span
                            // without its header byte.
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, (global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModelFormatter.GetSpan_SmsComission()).Slice(1))) { reader.Skip(); continue; }

                            __SmsComission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                    }
                }

                // Arguments are placed by constructor parameter position, not by key. The two
                // strings and the three decimals could be swapped without a compile error.
                var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel(__ToPurse__, __FromPurse__, __Amount__, __Comission__, __SmsComission__, __SystemId__, __SessionId__);
                reader.Depth--;
                return ____result;
            }
        }
    }
}
