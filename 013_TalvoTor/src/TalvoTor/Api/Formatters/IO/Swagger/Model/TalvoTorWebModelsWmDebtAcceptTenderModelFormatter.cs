/*
 * Converts the tender acceptance model, a purse string plus nested security data, to and from a
 * two-entry MessagePack map with string keys. Serialize writes both keys in a fixed order.
 * Deserialize accepts them in any order, leaves absent ones null and skips keys it does not know.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using IO.Swagger.Client;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmDebtAcceptTenderModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtAcceptTenderModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptTenderModel>
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// Encoded keys carry their header byte. Serialize writes them raw, and Deserialize matches
        /// against them without it.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };
        #pragma warning restore IDE1006

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptTenderModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count has to equal the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_SecurityData());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptTenderModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth for this object; the reader.Depth-- before returning
            // undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __Purse__ = default(string);
            global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys are split by length first. Five-byte and twelve-byte keys are the only
                // candidates, and any other length is skipped immediately.
                switch (stringKey.Length)
                {
                    case 5:
                        // The whole five-byte key fits in one packed integer from GetKey, so one
                        // comparison is enough.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435728577872UL)
                        {
                            __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 12:
                        // The twelve-byte key is checked byte for byte against the stored span
                        // from index 1, past its header.
                        if (stringKey.SequenceEqual(GetSpan_SecurityData().Slice(1)))
                        {
                            __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Unmatched keys have their value skipped, nested content included, so the loop
                // stays aligned on key positions.
                reader.Skip();
            }

            // Arguments go in the constructor's order, Purse first. If a key is duplicated in the
            // input, the last value read is the one used.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptTenderModel(__Purse__, __SecurityData__);
            reader.Depth--;
            return ____result;
        }
    }
}
