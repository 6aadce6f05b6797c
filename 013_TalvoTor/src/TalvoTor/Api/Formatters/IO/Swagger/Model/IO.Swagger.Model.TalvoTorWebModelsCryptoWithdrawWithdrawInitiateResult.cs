/*
 * Converts the withdraw-initiate result, which holds a single long, to and from a one-entry
 * MessagePack map, with nil for a null object. Unknown keys are skipped on read, and a missing key
 * leaves the value at 0.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult>
    {
        private static ReadOnlySpan<byte> GetSpan_InvoiceId() { return new byte[] { 169, 73, 110, 118, 111, 105, 99, 101, 73, 100 }; }

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_InvoiceId());
            // The long is written directly rather than through the resolver, and Deserialize reads
            // it back with ReadInt64 to match.
            writer.Write(value.InvoiceId);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            long __InvoiceId__ = default(long);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 9:
                        // Only a nine-byte key equal to the stored key bytes, with the header
                        // removed, is accepted; any other key reaches Skip.
                        if (stringKey.SequenceEqual(GetSpan_InvoiceId().Slice(1)))
                        {
                            __InvoiceId__ = reader.ReadInt64();
                            continue;
                        }
                        break;
                }

                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult(__InvoiceId__);
            // Undoes the DepthStep above, so each successful read leaves the reader's depth as it
            // was.
            reader.Depth--;
            return ____result;
        }
    }
}
