/*
 * Converts the create-invoice request model, with eight properties of string, decimal and nullable
 * numeric types, to and from a MessagePack map keyed by property name. Serialize writes each
 * stored key span, then passes the value to the resolver's formatter for its declared type.
 * Deserialize reads the pairs in any order and routes each one by key byte length. It confirms the
 * key either by one packed comparison or, for keys longer than eight bytes, by full byte equality,
 * and then builds the model through its constructor. All eight keys differ in length, so no length
 * case needs a nested switch. Unknown keys are skipped; missing ones leave null, or zero for
 * Amount.
 */
using MessagePack;
using System;
using System.Buffers;
using System.Linq;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel>
    {
        /// <summary>
        /// Each span is a complete MessagePack string: a header byte, then the key bytes.
        /// Deserialize reuses the longer spans, minus that header, for exact comparison.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[] { 164, 87, 109, 105, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_Description() => new byte[] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 };
        private static System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        private static System.ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_StoreOrderId() => new byte[] { 172, 83, 116, 111, 114, 101, 79, 114, 100, 101, 114, 73, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_Address() => new byte[] { 167, 65, 100, 100, 114, 101, 115, 115 };
        private static System.ReadOnlySpan<byte> GetSpan_ProtectionPeriod() => new byte[] { 176, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 80, 101, 114, 105, 111, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_TimeLive() => new byte[] { 168, 84, 105, 109, 101, 76, 105, 118, 101 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Eight matches the number of key/value pairs written below.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<System.String>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<System.String>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_Amount());
            // Amount is written by whatever decimal formatter the resolver supplies, so its wire
            // form depends on the resolver.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<System.String>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_StoreOrderId());
            // The nullable formatters write nil for an absent value, which lets Deserialize
            // restore null.
            formatterResolver.GetFormatterWithVerify<System.Nullable<long>>().Serialize(ref writer, value.StoreOrderId, options);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<System.String>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_ProtectionPeriod());
            formatterResolver.GetFormatterWithVerify<System.Nullable<int>>().Serialize(ref writer, value.ProtectionPeriod, options);
            writer.WriteRaw(GetSpan_TimeLive());
            formatterResolver.GetFormatterWithVerify<System.Nullable<int>>().Serialize(ref writer, value.TimeLive, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts one nesting level against the security limit; the decrement before returning
            // restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Wmid__ = default(string);
            var __Description__ = default(string);
            // Amount is not nullable, so a missing key yields 0 rather than null.
            var __Amount__ = default(decimal);
            var __Purse__ = default(string);
            var __StoreOrderId__ = default(long?);
            var __Address__ = default(string);
            var __ProtectionPeriod__ = default(int?);
            var __TimeLive__ = default(int?);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys of up to eight bytes are matched with one packed GetKey comparison; longer
                // keys fall back to SequenceEqual against the stored span.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1684630871UL) { goto FAIL; } // Wmid

                        __Wmid__ = formatterResolver.GetFormatterWithVerify<System.String>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        // Slice(1) skips the header byte of the stored span, so only the eleven
                        // key bytes are compared.
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Description().Slice(1))) { goto FAIL; }

                        __Description__ = formatterResolver.GetFormatterWithVerify<System.String>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) { goto FAIL; } // Amount

                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435728577872UL) { goto FAIL; } // Purse

                        __Purse__ = formatterResolver.GetFormatterWithVerify<System.String>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_StoreOrderId().Slice(1))) { goto FAIL; }

                        __StoreOrderId__ = formatterResolver.GetFormatterWithVerify<System.Nullable<long>>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32496501869798465UL) { goto FAIL; } // Address

                        __Address__ = formatterResolver.GetFormatterWithVerify<System.String>().Deserialize(ref reader, options);
                        continue;
                    case 16:
                        // Sixteen bytes exceed one packed value, so the whole key is compared
                        // against the stored span instead.
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ProtectionPeriod().Slice(1))) { goto FAIL; }

                        __ProtectionPeriod__ = formatterResolver.GetFormatterWithVerify<System.Nullable<int>>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7311146821922679124UL) { goto FAIL; } // TimeLive

                        __TimeLive__ = formatterResolver.GetFormatterWithVerify<System.Nullable<int>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Argument order must match the model's constructor. Several arguments are strings, so
            // swapping two of them would compile and silently exchange the values.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel(__Wmid__, __Description__, __Amount__, __Purse__, __StoreOrderId__, __Address__, __ProtectionPeriod__, __TimeLive__);
            // Undoes the DepthStep taken at entry.
            reader.Depth--;
            return ____result;
        }
    }
}
