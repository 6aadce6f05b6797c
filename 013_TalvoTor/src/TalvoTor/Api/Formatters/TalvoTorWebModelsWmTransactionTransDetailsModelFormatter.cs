/*
 * Converts the transaction details model to and from a MessagePack map of eight string-keyed
 * entries. Serialize emits each stored key span and then its value. Decimals and strings go
 * through the resolver, and SystemId is written directly as an integer. Deserialize walks the
 * entries in whatever order they arrive, matches keys by length and then by 8-byte chunks or full
 * comparison, ignores unknown keys, and builds the model through its constructor. Any field whose
 * key is missing keeps its default value.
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
        /// Carries no fields and can be shared freely. It is declared in a nested IO.Swagger.Model
        /// namespace, so model types are reached through global::.
        /// </summary>
        public sealed class TalvoTorWebModelsWmTransactionTransDetailsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionTransDetailsModel>
        {
            /// <summary>
            /// Each key span holds a header byte followed by the key bytes. Serialize writes it
            /// verbatim, and Deserialize matches input against Slice(1), which is the key without
            /// its header. The literal is served from static data, so no allocation occurs per
            /// call.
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
            private static ReadOnlySpan<byte> GetSpan_Notes()
            {
                return new byte[] { 165, 78, 111, 116, 101, 115 };
            }
            private static ReadOnlySpan<byte> GetSpan_Comission()
            {
                return new byte[] { 169, 67, 111, 109, 105, 115, 115, 105, 111, 110 };
            }
            private static ReadOnlySpan<byte> GetSpan_SmsComission()
            {
                return new byte[] { 172, 83, 109, 115, 67, 111, 109, 105, 115, 115, 105, 111, 110 };
            }
            private static ReadOnlySpan<byte> GetSpan_Protection()
            {
                return new byte[] { 170, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110 };
            }
            private static ReadOnlySpan<byte> GetSpan_SystemId()
            {
                return new byte[] { 168, 83, 121, 115, 116, 101, 109, 73, 100 };
            }

            /// <summary>
            /// A null model is written as nil, and Deserialize returns null for it.
            /// </summary>
            public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionTransDetailsModel value, MessagePackSerializerOptions options)
            {
                if (value == null)
                {
                    writer.WriteNil();
                    return;
                }

                IFormatterResolver formatterResolver = options.Resolver;
                // The count 8 must match the eight pairs written below. Readers rely on this count
                // to know how many pairs follow.
                writer.WriteMapHeader(8);
                writer.WriteRaw(GetSpan_ToPurse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
                writer.WriteRaw(GetSpan_FromPurse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
                writer.WriteRaw(GetSpan_Amount());
                // Decimals go through the resolver's formatter, so the reading side must use a
                // resolver that decodes the same representation.
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
                writer.WriteRaw(GetSpan_Notes());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
                writer.WriteRaw(GetSpan_Comission());
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comission, options);
                writer.WriteRaw(GetSpan_SmsComission());
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.SmsComission, options);
                writer.WriteRaw(GetSpan_Protection());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Protection, options);
                writer.WriteRaw(GetSpan_SystemId());
                // SystemId is a direct integer write, read back by ReadInt32. A wire value outside
                // the int range makes that read throw.
                writer.Write(value.SystemId);
            }

            /// <summary>
            /// Nil input yields null. DepthStep adds a nesting level, checked against the security
            /// limit in options, and Depth-- removes it before returning.
            /// </summary>
            public global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionTransDetailsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
            {
                if (reader.TryReadNil())
                {
                    return null;
                }

                options.Security.DepthStep(ref reader);
                IFormatterResolver formatterResolver = options.Resolver;
                // The loop runs on the count found in the input, so maps with missing, extra or
                // reordered keys are still read.
                int length = reader.ReadMapHeader();
                // All fields begin at their defaults. For example, a map with only the amount
                // entry produces a model whose strings are null and whose other decimals are 0.
                string __ToPurse__ = default(string);
                string __FromPurse__ = default(string);
                decimal __Amount__ = default(decimal);
                string __Notes__ = default(string);
                decimal __Comission__ = default(decimal);
                decimal __SmsComission__ = default(decimal);
                string __Protection__ = default(string);
                int __SystemId__ = default(int);

                for (int i = 0; i < length; i++)
                {
                    // The raw key bytes are switched on length. GetKey removes up to 8 leading
                    // bytes as a ulong, so a single comparison fully checks a key of 8 bytes or
                    // fewer.
                    var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                    switch (stringKey.Length)
                    {
                        // An unlisted length means an unknown key. Skip steps over its value so
                        // the next read lands on a key, and every rejected comparison below does
                        // the same.
                        default:
                            reader.Skip();
                            continue;
                        case 5:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495623368526uL) { reader.Skip(); continue; }

                            // A repeated key replaces the value read earlier.
                            __Notes__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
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
                                // Two 9-byte keys are checked here. The first GetKey consumes 8
                                // bytes and picks the candidate, and the one byte left in
                                // stringKey must equal that candidate's final byte. A match on the
                                // 8 bytes alone, such as a ninth byte other than 101, is skipped.
                                ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                                if (key == 8318840450000581190uL)
                                {
                                    if (stringKey[0] != 101) { reader.Skip(); continue; }

                                    __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                else if (key == 8028074750291832643uL)
                                {
                                    if (stringKey[0] != 110) { reader.Skip(); continue; }

                                    __Comission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }
                                else { reader.Skip(); continue; }
                            }

                        case 10:
                            // Keys of 10 and 12 bytes have one candidate each and are compared in
                            // full against the stored span with its header byte removed.
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, (global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsWmTransactionTransDetailsModelFormatter.GetSpan_Protection()).Slice(1))) { reader.Skip(); continue; }

                            __Protection__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;

                        case 12:
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, (global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsWmTransactionTransDetailsModelFormatter.GetSpan_SmsComission()).Slice(1))) { reader.Skip(); continue; }

                            __SmsComission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                    }
                }

                // Parameter order, not wire order, decides each argument's position. Three strings
                // and three decimals share types, so a swap among them would compile and misassign
                // silently.
                var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionTransDetailsModel(__ToPurse__, __FromPurse__, __Amount__, __Notes__, __Comission__, __SmsComission__, __Protection__, __SystemId__);
                reader.Depth--;
                return ____result;
            }
        }
    }
}
