/*
 * Converts the credit-line acceptance model to and from a one-entry MessagePack map whose only key
 * carries the nested security data, leaving that object's encoding to the formatter the resolver
 * returns for its type.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using IO.Swagger.Client;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmDebtAcceptCreditLineModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtAcceptCreditLineModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptCreditLineModel>
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// The pre-encoded key, header byte included, is written whole by Serialize and compared
        /// from index 1 by Deserialize.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };
        #pragma warning restore IDE1006

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptCreditLineModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Exactly one key/value pair follows, so the header count is 1. Whatever SecurityData
            // holds is handed to its formatter unchanged.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_SecurityData());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptCreditLineModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is stepped up for this map and back down before returning, so reads nested
            // inside SecurityData are counted one level deeper.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // With a single known key, a length check and a byte comparison replace the length
                // switch. Anything else is skipped, and a missing key leaves SecurityData null.
                if (stringKey.Length == 12 && stringKey.SequenceEqual(GetSpan_SecurityData().Slice(1)))
                {
                    __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                    continue;
                }

                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptCreditLineModel(__SecurityData__);
            reader.Depth--;
            return ____result;
        }
    }
}
