/*
 * Converts a merchant-initiate model to and from a three-entry MessagePack map holding a session
 * id, a source purse and a nested security-data object. Serialize writes the three keys from
 * prebuilt spans in fixed order. The values go to the resolver's string formatter and to its
 * formatter for the security-data type. Deserialize matches keys by length and content in any
 * order, skips the rest, and passes the collected values to the constructor, with null for any
 * that are missing.
 */
using System;
using System.Buffers;
using System.Linq;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for <see cref="TalvoTorWebModelsWmMerchantInitiateModel"/>.
    /// </summary>
    public sealed class TalvoTorWebModelsWmMerchantInitiateModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmMerchantInitiateModel>
    {
        private static System.ReadOnlySpan<byte> GetSpan_SessionId() => new byte[] { 169, 83, 101, 115, 115, 105, 111, 110, 73, 100 };
        
        private static System.ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };
        
        private static System.ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmMerchantInitiateModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                // A null model is written as nil and read back as null.
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            
            // The count of three must match the pairs written below.
            writer.WriteMapHeader(3);
            
            writer.WriteRaw(GetSpan_SessionId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SessionId, options);
            
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            
            writer.WriteRaw(GetSpan_SecurityData());
            // The nested security data is encoded by the resolver's formatter for that type, so
            // its inner layout is defined there.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public TalvoTorWebModelsWmMerchantInitiateModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit, which also covers the nested
            // security data; Depth-- restores it at the end.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __SessionId__ = default;
            string __FromPurse__ = default;
            global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData __SecurityData__ = default;
            
            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Two keys are nine bytes long and one is twelve, so every other length goes
                // straight to Skip.
                switch (stringKey.Length)
                {
                    case 9:
                        // Nine bytes do not fit one packed ulong. GetKey consumes the first eight
                        // bytes into key and advances stringKey, so stringKey[0] is then the ninth
                        // byte, and a property matches only when both checks agree.
                        var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                        if (key == 5291289110906103123ul && stringKey[0] == 100)
                        {
                            __SessionId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (key == 8318840450000581190ul && stringKey[0] == 101)
                        {
                            __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    
                    case 12:
                        // The twelve-byte key is compared with its writing span after the first
                        // byte, since the reader has already consumed the string header.
                        if (stringKey.SequenceEqual(GetSpan_SecurityData().Slice(1)))
                        {
                            __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // An unmatched key's value is skipped whole so the reader stays aligned.
                reader.Skip();
            }

            // A repeated key leaves its last value, and a missing key leaves null, in what is
            // passed here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantInitiateModel(__SessionId__, __FromPurse__, __SecurityData__);
            reader.Depth--;
            return ____result;
        }
    }
}
