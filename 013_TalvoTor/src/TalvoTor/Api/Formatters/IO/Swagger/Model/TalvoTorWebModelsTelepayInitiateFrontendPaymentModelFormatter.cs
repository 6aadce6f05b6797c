/*
 * Converts the frontend payment-initiation model to and from a two-entry MessagePack map.
 * Serialize writes each key as raw prebuilt bytes, then passes the Guid and the nested
 * security-data object to formatters taken from options.Resolver. Deserialize reads keys in any
 * order and compares them byte for byte after filtering by length. It skips the values of unknown
 * keys and builds the model from the two collected values, each left at its default when its key
 * is absent.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayInitiateFrontendPaymentModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayInitiateFrontendPaymentModel>
    {
        /// <summary>
        /// The spans are 10 and 13 bytes long; after the leading header byte is dropped with
        /// Slice(1), they match the 9- and 12-byte keys handled in Deserialize.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_ContextId() { return new byte[10] { 169, 67, 111, 110, 116, 101, 120, 116, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_SecurityData() { return new byte[13] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayInitiateFrontendPaymentModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

            
            // GetFormatterWithVerify fails when the resolver has no formatter for Guid or for the
            // security-data type.
            var formatterResolver = options.Resolver;
            // The count 2 must equal the number of pairs that follow.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_ContextId());
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.ContextId, options);
            writer.WriteRaw(GetSpan_SecurityData());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayInitiateFrontendPaymentModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
			// Nil input yields null before any depth tracking starts.
			if (reader.TryReadNil()) return null;

            // This depth step is undone by the Depth-- just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The entry count comes from the input, so extra or missing keys are tolerated.
            var length = reader.ReadMapHeader();

            global::System.Guid __ContextId__ = default(global::System.Guid);
            global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        
                // An unknown or mismatched key has its value skipped so the next read lands on a
                // key.
                FAIL:
                        reader.Skip();
                        continue;
                    case 9:
                        // Both keys are longer than eight bytes, so they are compared byte for
                        // byte instead of through AutomataKeyGen.
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ContextId().Slice(1))) goto FAIL;
                        __ContextId__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SecurityData().Slice(1))) goto FAIL;
                        __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Missing keys leave a default Guid and a null security-data reference.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayInitiateFrontendPaymentModel(__ContextId__, __SecurityData__);

            reader.Depth--;
            return ____result;
        }
    }

}
