/*
 * Converts a payment model to and from a MessagePack map of eight named entries. Serialize writes
 * the map header and then each pre-encoded key followed by its value. Deserialize matches each
 * incoming key by its length, then either by one GetKey integer or by comparison with a key span,
 * and passes the collected values to the model's constructor. Unknown keys are skipped and missing
 * ones keep their defaults.
 */
using System;
using System.Linq;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// ModelFormatter(MessagePack)
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtCreditPaymentFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditPayment>
    {
        /// <summary>
        /// Each span is a key already encoded as a MessagePack string, a header byte and then the
        /// key's bytes, so it can be written with WriteRaw; Deserialize compares DestPurse against
        /// it with the header sliced off.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_SrcPurse() => new byte[] { 168, 83, 114, 99, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_DestPurse() => new byte[] { 169, 68, 101, 115, 116, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_Date() => new byte[] { 164, 68, 97, 116, 101 };

        private static ReadOnlySpan<byte> GetSpan_ResCode() => new byte[] { 167, 82, 101, 115, 67, 111, 100, 101 };

        private static ReadOnlySpan<byte> GetSpan_CreditId() => new byte[] { 168, 67, 114, 101, 100, 105, 116, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_WmTranId() => new byte[] { 168, 87, 109, 84, 114, 97, 110, 73, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditPayment value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Must equal the eight key/value pairs written below; adding a property without
            // raising it misaligns every reader of this map.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_SrcPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SrcPurse, options);
            writer.WriteRaw(GetSpan_DestPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DestPurse, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Date());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.Date, options);
            writer.WriteRaw(GetSpan_ResCode());
            // ResCode, CreditId, Id and WmTranId are ints written with the writer's primitive
            // Write in the smallest fitting integer form, and read back with ReadInt32, which
            // throws for a stored value outside the int range.
            writer.Write(value.ResCode);
            writer.WriteRaw(GetSpan_CreditId());
            writer.Write(value.CreditId);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_WmTranId());
            writer.Write(value.WmTranId);
        }

        /// <summary>
        /// Returns null for nil, otherwise reads a map whose entries may come in any order. Missing
        /// keys keep their defaults, unknown keys are skipped, and for a repeated key the last
        /// value wins.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditPayment Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws past the configured limit; reader.Depth--
            // before the return lowers it again.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __SrcPurse__ = null;
            string __DestPurse__ = null;
            var __Amount__ = default(decimal);
            var __Date__ = default(System.DateTime);
            var __ResCode__ = 0;
            var __CreditId__ = 0;
            var __Id__ = 0;
            var __WmTranId__ = 0;

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The length cases are not in ascending order, which does not affect matching,
                // because each length has exactly one case.
                switch (stringKey.Length)
                {
                    case 8:
                        // WmTranId, CreditId and SrcPurse are all eight bytes long. GetKey
                        // consumes the whole key, so one comparison identifies each exactly.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7226428441901690199UL:
                                __WmTranId__ = reader.ReadInt32();
                                continue;
                            case 7226435073097429571UL:
                                __CreditId__ = reader.ReadInt32();
                                continue;
                            case 7310312468337881683UL:
                                __SrcPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    case 9:
                        // Nine bytes exceed what one GetKey holds, so the key is compared with the
                        // written span minus its header byte.
                        if (stringKey.SequenceEqual(GetSpan_DestPurse().Slice(1)))
                        {
                            __DestPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 6:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 4:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1702125892UL)
                        {
                            __Date__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 7:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28539401683559762UL)
                        {
                            // A matched key reads its value and continues the for loop, bypassing
                            // reader.Skip(); a break instead reaches the skip.
                            __ResCode__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 2:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            __Id__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                }

                // Consumes the value of an unmatched key, including any nested content, so the
                // next iteration starts at a key.
                reader.Skip();
            }

            // Arguments are positional; ResCode, CreditId, Id and WmTranId are all ints, so a
            // reordering here still builds but swaps their values.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditPayment(__SrcPurse__, __DestPurse__, __Amount__, __Date__, __ResCode__, __CreditId__, __Id__, __WmTranId__);
            reader.Depth--;
            return ____result;
        }
    }
}
