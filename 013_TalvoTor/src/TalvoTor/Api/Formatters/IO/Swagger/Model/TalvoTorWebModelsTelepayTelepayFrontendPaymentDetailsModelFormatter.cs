/*
 * Converts the frontend payment details model to and from a MessagePack map of six entries: an
 * integer contractor, two strings and three decimals. The strings and decimals go through
 * formatters from options.Resolver, while the integer is written and read directly. Deserialize
 * reads the keys in any order and picks a branch by key length. Three of the keys share a length
 * of nine, so that branch tells them apart by their packed first eight bytes and then by a check
 * on the ninth byte. The collected values are passed to the model's constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel>
    {

        private static ReadOnlySpan<byte> GetSpan_Contractor() => new byte[] { 170, 67, 111, 110, 116, 114, 97, 99, 116, 111, 114 };
        private static ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };
        private static ReadOnlySpan<byte> GetSpan_PayAmount() => new byte[] { 169, 80, 97, 121, 65, 109, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_Account() => new byte[] { 167, 65, 99, 99, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_Comission() => new byte[] { 169, 67, 111, 109, 105, 115, 115, 105, 111, 110 };
        private static ReadOnlySpan<byte> GetSpan_SmsComission() => new byte[] { 172, 83, 109, 115, 67, 111, 109, 105, 115, 115, 105, 111, 110 };
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Six must equal the number of key/value pairs written below, or a reader would take
            // part of the following data as map entries.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Contractor());
            // Contractor is an int and is written as a plain MessagePack integer. Deserialize
            // reads it back with ReadInt32 rather than through the resolver.
            writer.Write(value.Contractor);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_PayAmount());
            // Decimals use the resolver's decimal formatter, so their form on the wire is whatever
            // that formatter writes. Deserialize reads them back with the same formatter.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PayAmount, options);
            writer.WriteRaw(GetSpan_Account());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
            writer.WriteRaw(GetSpan_Comission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comission, options);
            writer.WriteRaw(GetSpan_SmsComission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.SmsComission, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int propertyCount = reader.ReadMapHeader();
            int __Contractor__ = default(int);
            string __FromPurse__ = default(string);
            // Any entry missing from the input leaves its default here: zero for the decimals and
            // the contractor, and null for the two strings.
            decimal __PayAmount__ = default(decimal);
            string __Account__ = default(string);
            decimal __Comission__ = default(decimal);
            decimal __SmsComission__ = default(decimal);
            
            for (int i = 0; i < propertyCount; i++)
            {
                ReadOnlySpan<byte> stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // A ten-byte key is longer than one packed ulong, so it is compared in full
                    // against the stored bytes after the leading byte is sliced off. On a mismatch
                    // the value is skipped.
                    case 10:
                        if (!stringKey.SequenceEqual(GetSpan_Contractor().Slice(1))) { reader.Skip(); break; }
                
                        __Contractor__ = reader.ReadInt32();
                        break;
                    case 9:
                        // GetKey packs the first eight bytes into the ulong and moves stringKey
                        // past them, so after a match stringKey[0] is the ninth byte. Checking
                        // that byte separates keys that share their first eight bytes. If it is
                        // wrong, the value is skipped rather than stored under the wrong field.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8318840450000581190UL:
                                // The break inside this if leaves only the inner switch, so the
                                // outer break below still ends the nine-byte case.
                                if (stringKey[0] != (byte)'e') { reader.Skip(); break; }
                                __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 7959390431487811920UL:
                                if (stringKey[0] != (byte)'t') { reader.Skip(); break; }
                                __PayAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            case 8028074750291832643UL:
                                if (stringKey[0] != (byte)'n') { reader.Skip(); break; }
                                __Comission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    case 7:
                        // Seven bytes fit in one ulong, so a single comparison matches the whole
                        // key, and no extra byte check is needed.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 32772547957449537UL:
                                __Account__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    // A twelve-byte key is compared in full against the stored bytes without their
                    // leading byte, like the ten-byte case.
                    case 12:
                        if (!stringKey.SequenceEqual(GetSpan_SmsComission().Slice(1))) { reader.Skip(); break; }
                
                        __SmsComission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // Keys that were absent arrive here as defaults. For example, a map holding only the
            // Account key yields contractor 0, a null FromPurse, and zero for PayAmount and both
            // commissions.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel(__Contractor__, __FromPurse__, __PayAmount__, __Account__, __Comission__, __SmsComission__);
            reader.Depth--;
            return ____result;
        }
    }

}
