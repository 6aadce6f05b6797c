/*
 * Converts the point-of-sale invoice-state check model to and from a MessagePack map with four
 * integer fields. Every value is a primitive written and read directly on the writer and reader,
 * so neither method looks up the options' resolver. Deserialize matches keys by length. The 9- and
 * 15-byte keys are compared byte by byte against their spans, and the 5- and 7-byte keys by GetKey
 * value. It then builds the model from whatever it found, with zero for anything absent.
 */
#pragma warning disable 649, 168
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Resolvers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPosCheckInvoiceStateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPosCheckInvoiceStateModel>
    {
        /// <summary>
        /// Ten bytes, a header then the key; Deserialize compares the last nine via Slice(1),
        /// matching the length-9 case.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_InvoiceId() => new byte[10] { 169, 73, 110, 118, 111, 105, 99, 101, 73, 100 };

        // Hash => 435744240723ul
        private static ReadOnlySpan<byte> GetSpan_State() => new byte[6] { 165, 83, 116, 97, 116, 101 };

        /// <summary>
        /// Sixteen bytes; Slice(1) leaves fifteen, which is why the comparison sits under case 15.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_PaymentSystemId() => new byte[16] { 175, 80, 97, 121, 109, 101, 110, 116, 83, 121, 115, 116, 101, 109, 73, 100 };

        // Hash => 28228253347246671ul
        private static ReadOnlySpan<byte> GetSpan_OrderId() => new byte[8] { 167, 79, 114, 100, 101, 114, 73, 100 };


        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPosCheckInvoiceStateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            writer.WriteMapHeader(4);

            writer.WriteRaw(GetSpan_InvoiceId());
            // writer.Write picks the smallest MessagePack integer form that holds the value, so a
            // small long takes as little space as a small int.
            writer.Write(value.InvoiceId);

            writer.WriteRaw(GetSpan_State());
            writer.Write(value.State);

            writer.WriteRaw(GetSpan_PaymentSystemId());
            writer.Write(value.PaymentSystemId);

            writer.WriteRaw(GetSpan_OrderId());
            writer.Write(value.OrderId);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPosCheckInvoiceStateModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth accounting for nested-data limits; paired with the Depth-- before the return.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            var __InvoiceId__ = default(long);
            var __State__ = default(int);
            var __PaymentSystemId__ = default(int);
            var __OrderId__ = default(long);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435744240723ul)
                        {
                            // ReadInt32 accepts any MessagePack integer encoding but fails if the
                            // stored number does not fit in an int.
                            __State__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 9:
                        // The longer keys use a direct byte comparison against the span minus its
                        // header byte instead of a GetKey value.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_InvoiceId().Slice(1)))
                        {
                            __InvoiceId__ = reader.ReadInt64();
                            continue;
                        }

                        break;
                    case 15:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PaymentSystemId().Slice(1)))
                        {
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

                // Unmatched keys and same-length keys with other bytes end here; only their values
                // are discarded.
                reader.Skip();
            }

            // A missing key leaves its field 0, which the model cannot tell apart from an explicit
            // zero.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPosCheckInvoiceStateModel(__InvoiceId__, __State__, __PaymentSystemId__, __OrderId__);
            reader.Depth--;

            return ____result;
        }
    }

}
