/*
 * Maps the user transaction statistics view model to a four-entry MessagePack map and back: two
 * optional dates, a decimal amount and an integer count. The nullable dates and the decimal use
 * formatters from options.Resolver, so a null date is written and read as nil through the nullable
 * formatter. The count goes directly through the writer and reader. Deserialize matches keys by
 * length and then by GetKey, with an extra byte check for keys longer than eight bytes. It skips
 * anything unmatched and then constructs the model.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel>
    {

        private static System.ReadOnlySpan<byte> GetSpan_DateLast() => new byte[] { 168, 68, 97, 116, 101, 76, 97, 115, 116 };
        private static System.ReadOnlySpan<byte> GetSpan_DateFirst() => new byte[] { 169, 68, 97, 116, 101, 70, 105, 114, 115, 116 };
        private static System.ReadOnlySpan<byte> GetSpan_AmountWmr() => new byte[] { 169, 65, 109, 111, 117, 110, 116, 87, 109, 114 };
        private static System.ReadOnlySpan<byte> GetSpan_Count() => new byte[] { 165, 67, 111, 117, 110, 116 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_DateLast());
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.DateLast, options);
            writer.WriteRaw(GetSpan_DateFirst());
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.DateFirst, options);
            writer.WriteRaw(GetSpan_AmountWmr());
            // The decimal's encoding is decided by the resolver's decimal formatter, so reading
            // must use a resolver with the same formatter.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountWmr, options);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing date stays null, a missing amount stays 0 and a missing count stays 0.
            var __DateLast__ = default(DateTime?);
            var __DateFirst__ = default(DateTime?);
            var __AmountWmr__ = default(decimal);
            var __Count__ = default(int);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 500069396291UL:
                                __Count__ = reader.ReadInt32();
                                continue;
                        }
                    case 8:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 8391157511468900676UL:
                                __DateLast__ = formatterResolver.GetFormatterWithVerify<DateTime?>().Deserialize(ref reader, options);
                                continue;
                        }
                    // Nine-byte keys do not fit in one GetKey value. GetKey consumes the first
                    // eight bytes through its ref argument and leaves one byte in stringKey.
                    case 9:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7878894090873433409UL:
                                // The leftover ninth byte must also match; otherwise two keys that
                                // share their first eight bytes would be confused. A mismatch
                                // skips the value.
                                if (stringKey[0] != 114) goto FAIL;

                                __AmountWmr__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8318827212777480516UL:
                                // The same ninth-byte check, applied to the other nine-byte key.
                                if (stringKey[0] != 116) goto FAIL;

                                __DateFirst__ = formatterResolver.GetFormatterWithVerify<DateTime?>().Deserialize(ref reader, options);
                                continue;
                        }
                }
            }

            // The argument order is DateLast, DateFirst, AmountWmr, Count, which matches the write
            // order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel(__DateLast__, __DateFirst__, __AmountWmr__, __Count__);
            reader.Depth--;
            return ____result;
        }
    }
}
