/*
 * Converts TalvoTorWebModelsWmDebtCreateTenderModel to and from a MessagePack map keyed by
 * property name. Serialize writes seven entries in one fixed order, each preceded by a pre-encoded
 * key copied with WriteRaw. Deserialize walks the map's entries, picks a candidate key by its byte
 * length, confirms the bytes, and stores the value in a local. Unknown or unmatched keys have
 * their values skipped. The model is then created through its constructor with every collected
 * value, and defaults stand in for keys that never appeared.
 */
using System;
using MessagePack;
using MessagePack.Internal;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;

    public sealed class TalvoTorWebModelsWmDebtCreateTenderModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreateTenderModel>
    {

        /// <summary>
        /// These static helpers build the encoded keys; Serialize writes them as-is, and
        /// Deserialize slices the Periodicity one to compare against incoming key text.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[] { 164, 87, 109, 105, 100 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        private static global::System.ReadOnlySpan<byte> GetSpan_DailyPercent() => new byte[] { 172, 68, 97, 105, 108, 121, 80, 101, 114, 99, 101, 110, 116 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Period() => new byte[] { 166, 80, 101, 114, 105, 111, 100 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Periodicity() => new byte[] { 171, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 121 };
        private static global::System.ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreateTenderModel value, MessagePackSerializerOptions options)
        {
            // A null model is written as nil and read back as null by Deserialize.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The map size written here is fixed at 7 and must agree with the seven pairs that
            // follow.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_Purse()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_Wmid()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Amount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_DailyPercent()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DailyPercent, options);
            // Period and Periodicity bypass the resolver and use the writer's own integer
            // encoding; Deserialize reads them with ReadInt32, which rejects values outside the
            // int range.
            writer.WriteRaw(GetSpan_Period()); writer.Write(value.Period);
            writer.WriteRaw(GetSpan_Periodicity()); writer.Write(value.Periodicity);
            writer.WriteRaw(GetSpan_SecurityData()); formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreateTenderModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The nesting depth is increased here and checked against the configured limit; the
            // Depth decrement before return restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string purse = null;
            string wmid = null;
            decimal amount = default(decimal);
            decimal dailyPercent = default(decimal);
            int period = 0;
            int periodicity = 0;
            global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData securityData = null;

            // The loop runs once per entry announced by the map header, reading one key and then
            // one value each time.
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // A four-byte key fits in the single ulong that GetKey produces, so one
                        // comparison decides the match.
                        if (AutomataKeyGen.GetKey(ref stringKey) == 1684630871UL) //Wmid
                        {
                            wmid = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 5:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 435728577872UL) //Purse
                        {
                            purse = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 6:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Each successful match reads its value and continues, skipping the
                            // Skip at the loop's end so the next key is not lost.
                            case 110429673252176UL: period = reader.ReadInt32(); continue; //Period
                            case 128017765461313UL: amount = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); continue; //Amount
                        }
                        break;
                    case 11:
                        // The leading byte of the stored span is dropped because ReadStringSpan
                        // yields key text without the header that WriteRaw included.
                        if (stringKey.SequenceEqual(GetSpan_Periodicity().Slice(1)))
                        {
                            periodicity = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 12:
                        // For twelve bytes the first GetKey takes eight and leaves four, which the
                        // inner GetKey compares; both parts must agree before the value is read.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8243083175411671364UL: //DailyPercent
                                if (AutomataKeyGen.GetKey(ref stringKey) == 1953391971UL)
                                {
                                    dailyPercent = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                            case 8751735916204352851UL: //SecurityData
                                if (AutomataKeyGen.GetKey(ref stringKey) == 1635017028UL)
                                {
                                    securityData = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                }

                // Any key not consumed above has its value discarded so the loop stays aligned;
                // when a key repeats, the later value wins.
                reader.Skip();
            }

            // All seven locals go to the constructor at once, so absent keys reach it as null or
            // zero.
            var ____result = new TalvoTorWebModelsWmDebtCreateTenderModel(purse, wmid, amount, dailyPercent, period, periodicity, securityData);
            reader.Depth--;
            return ____result;
        }
    }
}
