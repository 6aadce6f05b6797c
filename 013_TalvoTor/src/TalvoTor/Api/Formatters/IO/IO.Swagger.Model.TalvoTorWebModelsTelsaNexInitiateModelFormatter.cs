/*
 * Converts the initiate model to and from a MessagePack map keyed by property-name strings. The
 * map holds two purse names, two purse system ids, two amounts, a query id and the nested security
 * data. Serialize writes every key in a fixed order, taking each key's bytes from the span
 * helpers. It hands strings, decimals and the security data to formatters from the options'
 * resolver. Deserialize accepts the keys in any order, fills local variables, skips keys it does
 * not match, and builds the model through its eight-argument constructor once the whole map is
 * read.
 */
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 168
#pragma warning disable CS0659

using MessagePack;

namespace TalvoTor.Api.Formatters.IO
{
    namespace Swagger.Model
    {
        /// <summary>
        /// TalvoTorWebModelsTelsaNexInitiateModelFormatter.
        /// </summary>
        public sealed class TalvoTorWebModelsTelsaNexInitiateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiateModel>
        {
            /// <summary>
            /// Each helper returns the exact bytes written as one map key: Serialize sends the
            /// whole array through WriteRaw, while Deserialize compares against Slice(1), dropping
            /// the leading byte because ReadStringSpan returns only the key's own bytes.
            /// </summary>
            private static global::System.ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };
            private static global::System.ReadOnlySpan<byte> GetSpan_FromPurseSystemId() => new byte[] { 177, 70, 114, 111, 109, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 };
            private static global::System.ReadOnlySpan<byte> GetSpan_ToPurseSystemId() => new byte[] { 175, 84, 111, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 };
            private static global::System.ReadOnlySpan<byte> GetSpan_ToPurse() => new byte[] { 167, 84, 111, 80, 117, 114, 115, 101 };
            private static global::System.ReadOnlySpan<byte> GetSpan_FromAmount() => new byte[] { 170, 70, 114, 111, 109, 65, 109, 111, 117, 110, 116 };
            private static global::System.ReadOnlySpan<byte> GetSpan_ToAmount() => new byte[] { 168, 84, 111, 65, 109, 111, 117, 110, 116 };
            private static global::System.ReadOnlySpan<byte> GetSpan_QueryId() => new byte[] { 167, 81, 117, 101, 114, 121, 73, 100 };
            private static global::System.ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };

            public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiateModel value, global::MessagePack.MessagePackSerializerOptions options)
            {
                // A null model becomes a single nil value rather than a map, and Deserialize turns
                // that nil back into null through TryReadNil.
                if (value == null)
                {
                    writer.WriteNil();
                    return;
                }

                var formatterResolver = options.Resolver;
                // The count of 8 must equal the number of key/value pairs written below; if a
                // property is added or removed without changing it, readers will misread the data
                // that follows.
                writer.WriteMapHeader(8);
                writer.WriteRaw(GetSpan_FromPurse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);

                writer.WriteRaw(GetSpan_FromPurseSystemId());
                // The integer ids and QueryId go straight to the writer, which picks a compact
                // integer encoding, and Deserialize reads them back with ReadInt32.
                writer.Write(value.FromPurseSystemId);

                writer.WriteRaw(GetSpan_ToPurseSystemId());
                writer.Write(value.ToPurseSystemId);

                writer.WriteRaw(GetSpan_ToPurse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);

                writer.WriteRaw(GetSpan_FromAmount());
                // Decimals go through the resolver's formatter, so their wire form depends on the
                // resolver in options and must match the one used to read them.
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.FromAmount, options);

                writer.WriteRaw(GetSpan_ToAmount());
                formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ToAmount, options);

                writer.WriteRaw(GetSpan_QueryId());
                writer.Write(value.QueryId);

                writer.WriteRaw(GetSpan_SecurityData());
                // SecurityData is nested through its own formatter, which also decides how a null
                // value is written.
                formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
            }

            /// <summary>
            /// Reads a map of string keys in any order; a repeated key overwrites the earlier
            /// value, since each case simply assigns its local.
            /// </summary>
            public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiateModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
            {
                if (reader.TryReadNil())
                {
                    return null;
                }

                // DepthStep raises the reader's depth and enforces the options' nesting limit; the
                // matching Depth-- below runs only when the whole map has been read without an
                // exception.
                options.Security.DepthStep(ref reader);
                var formatterResolver = options.Resolver;
                var length = reader.ReadMapHeader();
                // Locals start at their defaults, so a key missing from the map leaves that
                // argument null for strings and security data, and zero for ids and amounts.
                string fromPurse = default(string);
                int fromPurseSystemId = default(int);
                int toPurseSystemId = default(int);
                string toPurse = default(string);
                decimal fromAmount = default(decimal);
                decimal toAmount = default(decimal);
                int queryId = default(int);
                global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData securityData = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

                for (int i = 0; i < length; i++)
                {
                    var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                    // Dispatching on byte length first means most lengths belong to exactly one
                    // known key, so a single SequenceEqual confirms or rejects it.
                    switch (stringKey.Length)
                    {
                        default:
                        // Unknown lengths, and known lengths whose bytes do not match, land here;
                        // the key is already consumed, so Skip discards just its value and the
                        // loop moves on to the next pair.
                        FAIL:
                            reader.Skip();
                            continue;
                        
                        case 9:
                            // For example, a nine-byte key that differs from the expected name in
                            // any byte jumps to FAIL, and its value is skipped rather than read as
                            // a string.
                            if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_FromPurse().Slice(1)))
                            {
                                goto FAIL;
                            }

                            fromPurse = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;      
                        case 17:
                            if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_FromPurseSystemId().Slice(1)))
                            {
                                goto FAIL;
                            }

                            fromPurseSystemId = reader.ReadInt32();
                            continue;      
                        case 15:
                            if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ToPurseSystemId().Slice(1)))
                            {
                                goto FAIL;
                            }

                            toPurseSystemId = reader.ReadInt32();
                            continue;      
                        case 7:
                            {
                                // Two keys share length seven, so the bytes are packed into one
                                // ulong by AutomataKeyGen.GetKey and compared against one constant
                                // for each key.
                                var keyValue = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                                switch (keyValue)
                                {
                                    case 28228283630187857UL:  
                                            queryId = reader.ReadInt32();
                                        break;
                                    case 28555908079447892UL:  
                                            toPurse = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    // Seven-byte keys matching neither constant are skipped like
                                    // any unknown key.
                                    default: 
                                        goto FAIL;
                                }

                            }

                            continue;
                        case 10:
                            if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_FromAmount().Slice(1)))
                            {
                                goto FAIL;
                            }

                            fromAmount = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;      
                        case 8:
                            if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ToAmount().Slice(1)))
                            {
                                goto FAIL;
                            }

                            toAmount = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;      
                        case 12:
                            if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SecurityData().Slice(1)))
                            {
                                goto FAIL;
                            }

                            securityData = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;      
                    }
                }

                // The model is built only after the loop, with the arguments in the constructor's
                // positional order rather than the order on the wire.
                var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiateModel(fromPurse, fromPurseSystemId, toPurseSystemId, toPurse, fromAmount, toAmount, queryId, securityData);
                // Undoes the DepthStep above so the depth count the caller sees is restored.
                reader.Depth--;
                return ____result;
            }
        }
    }
}
#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
#pragma warning restore CS0659
