/*
 * Converts TalvoTorWebModelsWmDebtCreateCreditModel to and from a MessagePack map with five named
 * entries. Serialize always writes the same five keys in a fixed order from pre-encoded spans.
 * Deserialize reads keys in any order, dispatching on byte length and then on content, keeps each
 * value in a local, and passes them all to the model's constructor at the end. Missing keys leave
 * null or zero, and unknown keys are skipped.
 */
using System;
using MessagePack;
using MessagePack.Internal;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;

    public sealed class TalvoTorWebModelsWmDebtCreateCreditModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreateCreditModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[] { 164, 87, 109, 105, 100 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Period() => new byte[] { 166, 80, 101, 114, 105, 111, 100 };
        private static global::System.ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreateCreditModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count of 5 has to match the pairs written below, since readers loop exactly
            // that many times.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Purse()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_Wmid()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Amount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Period()); writer.Write(value.Period);
            // The nested security data is handed to whatever formatter the resolver supplies for
            // that type.
            writer.WriteRaw(GetSpan_SecurityData()); formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreateCreditModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Paired with the Depth decrement before returning; DepthStep throws when nesting
            // passes the configured limit.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string purse = null;
            string wmid = null;
            decimal amount = default(decimal);
            int period = 0;
            global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData securityData = null;

            // Decimal and int locals start at zero, and strings and security data start at null,
            // for any key that never arrives.
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        // GetKey reads the key's bytes into one ulong, which suffices for five
                        // bytes, and compares it with a single constant.
                        if (AutomataKeyGen.GetKey(ref stringKey) == 435728577872UL) //Purse
                        {
                            purse = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 4:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 1684630871UL) //Wmid
                        {
                            wmid = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 6:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Period and Amount share length six, so one GetKey value picks
                            // between them; continue avoids the Skip below, which would otherwise
                            // eat the following key.
                            case 110429673252176UL: period = reader.ReadInt32(); continue; //Period
                            case 128017765461313UL: amount = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); continue; //Amount
                        }
                        break;
                    case 12:
                        // Twelve-byte keys here are matched by SequenceEqual against the stored
                        // span with its first, header byte dropped, instead of the two-step GetKey
                        // comparison.
                        if (stringKey.SequenceEqual(GetSpan_SecurityData().Slice(1)))
                        {
                            securityData = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached when no case consumed a value, so that value is skipped and the reader
                // stays aligned on the next key; duplicate keys leave the last value read.
                reader.Skip();
            }

            // Construction happens only after the loop, so the model is created once with every
            // value collected, defaults included.
            var ____result = new TalvoTorWebModelsWmDebtCreateCreditModel(purse, wmid, amount, period, securityData);
            reader.Depth--;
            return ____result;
        }
    }
}
