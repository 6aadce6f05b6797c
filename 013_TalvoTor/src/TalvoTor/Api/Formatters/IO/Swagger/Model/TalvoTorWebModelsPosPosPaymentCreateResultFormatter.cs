/*
 * Converts the point-of-sale payment creation result to and from a three-entry MessagePack map of
 * integer fields. Serialize writes each key span raw and then writes the value directly, with no
 * resolver lookup needed for these primitives. Deserialize reads the map's declared number of
 * entries. It matches the 9- and 15-byte keys by comparing bytes with the spans and the 7-byte key
 * by GetKey value, skips the rest, and constructs the result from the collected values.
 */
#pragma warning disable 649, 168
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Resolvers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPosPosPaymentCreateResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPosPosPaymentCreateResult>
    {
        /// <summary>
        /// Shared by both directions: written whole by Serialize and, minus its first byte,
        /// compared against incoming 9-byte keys.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_InvoiceId() => new byte[10] { 169, 73, 110, 118, 111, 105, 99, 101, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_PaymentSystemId() => new byte[16] { 175, 80, 97, 121, 109, 101, 110, 116, 83, 121, 115, 116, 101, 109, 73, 100 };

        // Hash => 28228253347246671ul
        private static ReadOnlySpan<byte> GetSpan_OrderId() => new byte[8] { 167, 79, 114, 100, 101, 114, 73, 100 };


        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPosPosPaymentCreateResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Three pairs follow; the count has to track the writes exactly.
            writer.WriteMapHeader(3);

            writer.WriteRaw(GetSpan_InvoiceId());
            writer.Write(value.InvoiceId);

            writer.WriteRaw(GetSpan_PaymentSystemId());
            writer.Write(value.PaymentSystemId);

            writer.WriteRaw(GetSpan_OrderId());
            writer.Write(value.OrderId);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPosPosPaymentCreateResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth guard for nested input; undone by the Depth-- before returning.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            var __InvoiceId__ = default(long);
            var __PaymentSystemId__ = default(int);
            var __OrderId__ = default(long);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 9:
                        // SequenceEqual against Slice(1) compares the nine key bytes after the
                        // span's header byte, so only an exact match sets InvoiceId.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_InvoiceId().Slice(1)))
                        {
                            __InvoiceId__ = reader.ReadInt64();
                            continue;
                        }

                        break;
                    case 15:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PaymentSystemId().Slice(1)))
                        {
                            // ReadInt32 fails if the stored integer is too large for an int,
                            // although Serialize only ever writes int values here.
                            __PaymentSystemId__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28228253347246671ul)
                        {
                            __OrderId__ = reader.ReadInt64();
                            continue;
                        }

                        break;
                }

                // The value of any unmatched key is discarded, so extra entries from other senders
                // do not stop parsing.
                reader.Skip();
            }

            // Missing keys leave zero in the corresponding field.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPosPosPaymentCreateResult(__InvoiceId__, __PaymentSystemId__, __OrderId__);
            reader.Depth--;

            return ____result;
        }
    }

}
