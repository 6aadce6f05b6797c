/*
 * Converts the initiate-transaction model to and from a MessagePack map with string keys.
 * Serialize writes a fixed map of eight entries. Each key is copied verbatim from a precomputed
 * byte span, and each value goes either through the resolver's formatter or through a direct
 * integer write. Deserialize accepts the entries in any order, routes each key first by its byte
 * length and then by 8-byte chunk comparisons or a full span comparison, and passes the collected
 * values to the model's constructor. Both directions use the same key spans, so editing one span
 * changes both the name that is written and the name that is accepted.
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
        /// Holds no fields, so one instance can serve concurrent calls. The class sits inside a
        /// nested IO.Swagger.Model namespace, which is why every model type is written with
        /// global::. Without it, the name would resolve to this namespace instead of the model's.
        /// </summary>
        public sealed class TalvoTorWebModelsWmTransactionInitiateTransactionModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel>
        {
            /// <summary>
            /// Each GetSpan_ method returns a key already in wire form: a header byte followed by
            /// the key bytes. Serialize writes the whole span with WriteRaw, while Deserialize
            /// compares input against Slice(1), the bytes after the header. A byte array literal
            /// returned as ReadOnlySpan&lt;byte&gt; is served from static data, so calling these
            /// per field does not allocate.
            /// </summary>
            private static ReadOnlySpan<byte> GetSpan_ProtectionType()
            {
                return new byte[] { 174, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 84, 121, 112, 101 };
            }
            private static ReadOnlySpan<byte> GetSpan_Amount()
            {
                return new byte[] { 166, 65, 109, 111, 117, 110, 116 };
            }
            private static ReadOnlySpan<byte> GetSpan_ToPurse()
            {
                return new byte[] { 167, 84, 111, 80, 117, 114, 115, 101 };
            }
            private static ReadOnlySpan<byte> GetSpan_FromPurse()
            {
                return new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };
            }
            private static ReadOnlySpan<byte> GetSpan_Notes()
            {
                return new byte[] { 165, 78, 111, 116, 101, 115 };
            }
            private static ReadOnlySpan<byte> GetSpan_ProtectionPeriod()
            {
                return new byte[] { 176, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 80, 101, 114, 105, 111, 100 };
            }
            private static ReadOnlySpan<byte> GetSpan_ProtectionCode()
            {
                return new byte[] { 174, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 67, 111, 100, 101 };
            }
            private static ReadOnlySpan<byte> GetSpan_SecurityData()
            {
                return new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };
            }

            /// <summary>
            /// A null model is written as nil, and Deserialize reads that back as null.
            /// </summary>
            public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel value, MessagePackSerializerOptions options)
            {
                if (value == null)
                {
                    writer.WriteNil();
                    return;
                }

                IFormatterResolver formatterResolver = options.Resolver;
                // The count 8 must equal the number of key/value pairs written below. A reader
                // takes this count as the number of pairs to consume, so a mismatch misreads
                // everything after it.
                writer.WriteMapHeader(8);
                writer.WriteRaw(GetSpan_ProtectionType());
                // Each key span is followed immediately by its value. Enum, decimal, string and
                // nested values are encoded by whatever formatter the resolver in options
                // supplies. GetFormatterWithVerify throws if the resolver has none for a type.
                formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum>().Serialize(ref writer, value.ProtectionType, options);
                writer.WriteRaw(GetSpan_Amount());
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
                writer.WriteRaw(GetSpan_ToPurse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
                writer.WriteRaw(GetSpan_FromPurse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
                writer.WriteRaw(GetSpan_Notes());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
                writer.WriteRaw(GetSpan_ProtectionPeriod());
                // The int is written directly, and Write picks the shortest integer encoding for
                // the value. ReadInt32 in Deserialize accepts any of those encodings as long as
                // the value fits in 32 bits.
                writer.Write(value.ProtectionPeriod);
                writer.WriteRaw(GetSpan_ProtectionCode());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ProtectionCode, options);
                writer.WriteRaw(GetSpan_SecurityData());
                // The nested object is handed, even when null, to the resolver's formatter for its
                // type, which decides how it is encoded.
                formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
            }

            /// <summary>
            /// A leading nil yields null. DepthStep raises the reader's nesting depth and throws
            /// once the security limit in options is exceeded. The Depth-- before returning
            /// restores the depth for the caller, and the nested SecurityData read relies on this
            /// count being correct.
            /// </summary>
            public global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
            {
                if (reader.TryReadNil())
                {
                    return null;
                }

                options.Security.DepthStep(ref reader);
                IFormatterResolver formatterResolver = options.Resolver;
                // The loop runs on the input's own entry count, not on the fixed 8, so maps with
                // extra, missing or reordered keys are all accepted.
                int length = reader.ReadMapHeader();
                // Every field starts at its type default, and a key absent from the input leaves
                // that default in place. For example, a map with no amount entry yields Amount 0
                // with no error.
                global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum __ProtectionType__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum);
                decimal __Amount__ = default(decimal);
                string __ToPurse__ = default(string);
                string __FromPurse__ = default(string);
                string __Notes__ = default(string);
                int __ProtectionPeriod__ = default(int);
                string __ProtectionCode__ = default(string);
                global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

                for (int i = 0; i < length; i++)
                {
                    // The key is read as raw bytes without building a string. Cases are chosen by
                    // byte length. GetKey takes up to 8 bytes off the front of the span as a ulong
                    // and advances the span past them, so keys of 8 bytes or fewer are fully
                    // checked by one call.
                    var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                    switch (stringKey.Length)
                    {
                        // A key of an unlisted length is unknown. Skip consumes its value so the
                        // next iteration starts on a key, and every mismatch below does the same.
                        default:
                            reader.Skip();
                            continue;
                        case 5:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495623368526uL) { reader.Skip(); continue; }

                            // A repeated key overwrites the earlier value, so the last occurrence
                            // wins.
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

                        case 9:
                            // Compares all 9 input bytes against the stored key with its header
                            // byte dropped by Slice(1).
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, (global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModelFormatter.GetSpan_FromPurse()).Slice(1))) { reader.Skip(); continue; }

                            __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;

                        case 12:
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, (global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModelFormatter.GetSpan_SecurityData()).Slice(1))) { reader.Skip(); continue; }

                            __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;

                        case 14:
                            // Both 14-byte keys share their first 8 bytes, so this call checks
                            // that shared prefix and moves the span past it. The second GetKey
                            // then reads the remaining 6 bytes and decides which field receives
                            // the value.
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7598807758677176912uL) { reader.Skip(); continue; }

                            {
                                ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                                if (key == 111533746318959uL)
                                {
                                    __ProtectionType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum>().Deserialize(ref reader, options);
                                    continue;
                                }
                                else if (key == 111482037825135uL)
                                {
                                    __ProtectionCode__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                else { reader.Skip(); continue; }
                            }

                        case 16:
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, (global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModelFormatter.GetSpan_ProtectionPeriod()).Slice(1))) { reader.Skip(); continue; }

                            // Matches the direct Write in Serialize. A value outside the int range
                            // makes ReadInt32 throw instead of truncating.
                            __ProtectionPeriod__ = reader.ReadInt32();
                            continue;
                    }
                }

                // Arguments follow the constructor's parameter order, not the wire order; for
                // example, Amount comes first here but ProtectionType comes first on the wire.
                // Swapping two strings such as ToPurse and FromPurse would still compile and
                // silently misassign.
                var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel(__Amount__, __ToPurse__, __FromPurse__, __Notes__, __ProtectionType__, __ProtectionPeriod__, __ProtectionCode__, __SecurityData__);
                reader.Depth--;
                return ____result;
            }
        }
    }
}
