/*
 * Converts the purse trust model to and from a two-entry MessagePack map holding a purse name
 * string and the nested transaction security data. Serialize writes both keys from the byte
 * helpers and delegates each value to a resolver formatter. Deserialize reads keys in any order,
 * skips those it does not recognise, and passes the collected values to the model's two-argument
 * constructor.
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
        /// TalvoTorWebModelsTelsaNexInitiatePurseTrustModelFormatter.
        /// </summary>
        public sealed class TalvoTorWebModelsTelsaNexInitiatePurseTrustModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustModel>
        {
            /// <summary>
            /// The full arrays are written as keys, while matching compares against Slice(1),
            /// dropping the leading byte that ReadStringSpan does not return.
            /// </summary>
            private static global::System.ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
            private static global::System.ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };

            public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustModel value, global::MessagePack.MessagePackSerializerOptions options)
            {
                // Null becomes nil, which Deserialize turns back into null before touching the
                // depth counter.
                if (value == null)
                {
                    writer.WriteNil();
                    return;
                }

                var formatterResolver = options.Resolver;
                // The count of 2 must match the pairs written below, or a reader loses its place
                // in the stream.
                writer.WriteMapHeader(2);
                writer.WriteRaw(GetSpan_Purse());
                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);

                writer.WriteRaw(GetSpan_SecurityData());
                formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
            }

            public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
            {
                if (reader.TryReadNil())
                {
                    return null;
                }

                // Depth is raised here and lowered only after the model is built, so the nested
                // security data is read within the options' depth limit.
                options.Security.DepthStep(ref reader);
                var formatterResolver = options.Resolver;
                var length = reader.ReadMapHeader();
                // Missing keys leave these null, so a map lacking either entry still yields a
                // model.
                string purse = default(string);
                global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData securityData = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

                for (int i = 0; i < length; i++)
                {
                    var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                    switch (stringKey.Length)
                    {
                        default:
                        // Keys of other lengths, or of a known length but different bytes, have
                        // their value skipped so the loop stays aligned on the next key.
                        FAIL:
                            reader.Skip();
                            continue;
                        
                        case 5:
                            {
                                // The five-byte key is packed into a ulong and compared with a
                                // single constant instead of a byte-by-byte check.
                                var keyValue = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                                switch (keyValue)
                                {
                                    case 435728577872UL:  
                                            purse = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default: 
                                        goto FAIL;
                                }

                            }

                            continue;
                        case 12:
                            // A twelve-byte key must equal the security data name exactly;
                            // otherwise its value is skipped.
                            if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SecurityData().Slice(1)))
                            {
                                goto FAIL;
                            }

                            securityData = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;      
                    }
                }

                // A repeated key leaves its last value here, since each case simply overwrites the
                // local.
                var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustModel(purse, securityData);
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
