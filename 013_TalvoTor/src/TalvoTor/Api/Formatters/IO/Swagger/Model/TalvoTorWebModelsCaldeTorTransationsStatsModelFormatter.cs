/*
 * Converts the transaction statistics model to and from a five-entry MessagePack map holding a
 * count, a decimal amount, two optional dates and a currency string. Serialize writes the integer
 * count directly and passes the other values to resolver formatters. Deserialize matches keys by
 * length, using a byte comparison for the one key longer than eight bytes and packed integers for
 * the rest, and skips anything else.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorTransationsStatsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Count() { return new byte[6] { 165, 67, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DateFirst() { return new byte[10] { 169, 68, 97, 116, 101, 70, 105, 114, 115, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DateLast() { return new byte[9] { 168, 68, 97, 116, 101, 76, 97, 115, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Five pairs follow, and the header must be changed together with them.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_Amount());
            // Decimal has no direct writer method here, so it goes through whatever decimal
            // formatter the resolver supplies. Reading must use the same resolver to decode it.
            formatterResolver.GetFormatterWithVerify<global::System.Decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_DateFirst());
            // Both dates are nullable, so the resolver's nullable formatter handles them and an
            // unset date travels as nil instead of a date value.
            formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Serialize(ref writer, value.DateFirst, options);
            writer.WriteRaw(GetSpan_DateLast());
            formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Serialize(ref writer, value.DateLast, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Currency, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Count__ = default(global::System.Int32);
            var __Amount__ = default(global::System.Decimal);
            // Missing date keys leave null, a missing Count leaves 0 and a missing Amount leaves
            // 0m.
            var __DateFirst__ = default(global::System.Nullable<global::System.DateTime>);
            var __DateLast__ = default(global::System.Nullable<global::System.DateTime>);
            var __Currency__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 500069396291UL)
                        {
                            __Count__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<global::System.Decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 9:
                        // DateFirst is nine bytes, longer than a packed key can hold, so it is
                        // compared byte by byte against the cached span after its header byte is
                        // dropped. DateLast is eight bytes and is handled under case 8 instead.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_DateFirst().Slice(1)))
                        {
                            __DateFirst__ = formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 8:
                        {
                            // DateLast and Currency both have length 8, so one packed key is
                            // computed and tested against both constants.
                            var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (key == 8391157511468900676UL)
                            {
                                __DateLast__ = formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Deserialize(ref reader, options);
                                continue;
                            }

                            if (key == 8746956283274491203UL)
                            {
                                __Currency__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            }
                        }

                        break;
                }

                // Any value whose key matched nothing above is consumed here so the map stays
                // aligned.
                reader.Skip();
            }

            // The constructor order matches the write order, Count through Currency.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel(__Count__, __Amount__, __DateFirst__, __DateLast__, __Currency__);
            reader.Depth--;
            return ____result;
        }
    }
}
