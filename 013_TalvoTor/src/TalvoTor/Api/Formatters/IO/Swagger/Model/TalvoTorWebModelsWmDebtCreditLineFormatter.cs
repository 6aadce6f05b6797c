/*
 * Converts a credit-line model to and from a MessagePack map keyed by property name. Serialize
 * writes a fixed map of nineteen entries, each value preceded by one of the pre-encoded key spans.
 * Deserialize reads entries in any order and routes each key first by its byte length, then by a
 * numeric form of its leading bytes or by a byte-for-byte comparison with the same spans. It then
 * passes all nineteen collected values to the model's constructor. The spans are the state both
 * methods share, so a renamed or added property must change the span, the map count, the write
 * sequence, the matching branch and the constructor call together.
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
    public sealed class TalvoTorWebModelsWmDebtCreditLineFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine>
    {
        /// <summary>
        /// Each GetSpan_ method returns one key already encoded as a MessagePack string, a header
        /// byte followed by the key's bytes, so Serialize can copy it to the output unchanged with
        /// WriteRaw. A byte-array literal returned as ReadOnlySpan&lt;byte&gt; is served by C# from
        /// static data, so these calls allocate nothing.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };

        private static ReadOnlySpan<byte> GetSpan_IsOpened() => new byte[] { 168, 73, 115, 79, 112, 101, 110, 101, 100 };

        private static ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_AvailableAmount() => new byte[] { 175, 65, 118, 97, 105, 108, 97, 98, 108, 101, 65, 109, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_StateDescription() => new byte[] { 176, 83, 116, 97, 116, 101, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 };

        private static ReadOnlySpan<byte> GetSpan_UpdateDate() => new byte[] { 170, 85, 112, 100, 97, 116, 101, 68, 97, 116, 101 };

        private static ReadOnlySpan<byte> GetSpan_CreateDate() => new byte[] { 170, 67, 114, 101, 97, 116, 101, 68, 97, 116, 101 };

        private static ReadOnlySpan<byte> GetSpan_ReturnPeriod() => new byte[] { 172, 82, 101, 116, 117, 114, 110, 80, 101, 114, 105, 111, 100 };

        private static ReadOnlySpan<byte> GetSpan_ReturnPercent() => new byte[] { 173, 82, 101, 116, 117, 114, 110, 80, 101, 114, 99, 101, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_ReturnPeriodicity() => new byte[] { 177, 82, 101, 116, 117, 114, 110, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 121 };

        private static ReadOnlySpan<byte> GetSpan_CorrWmid() => new byte[] { 168, 67, 111, 114, 114, 87, 109, 105, 100 };

        private static ReadOnlySpan<byte> GetSpan_CorrNick() => new byte[] { 168, 67, 111, 114, 114, 78, 105, 99, 107 };

        private static ReadOnlySpan<byte> GetSpan_Currency() => new byte[] { 168, 67, 117, 114, 114, 101, 110, 99, 121 };

        private static ReadOnlySpan<byte> GetSpan_State() => new byte[] { 165, 83, 116, 97, 116, 101 };

        private static ReadOnlySpan<byte> GetSpan_AmountString() => new byte[] { 172, 65, 109, 111, 117, 110, 116, 83, 116, 114, 105, 110, 103 };

        private static ReadOnlySpan<byte> GetSpan_ReturnPeriodString() => new byte[] { 178, 82, 101, 116, 117, 114, 110, 80, 101, 114, 105, 111, 100, 83, 116, 114, 105, 110, 103 };

        private static ReadOnlySpan<byte> GetSpan_ReturnPercentString() => new byte[] { 179, 82, 101, 116, 117, 114, 110, 80, 101, 114, 99, 101, 110, 116, 83, 116, 114, 105, 110, 103 };

        private static ReadOnlySpan<byte> GetSpan_ReturnPeriodicityString() => new byte[] { 183, 82, 101, 116, 117, 114, 110, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 121, 83, 116, 114, 105, 110, 103 };

        /// <summary>
        /// Writes nil for a null model, otherwise one map whose entries follow a fixed order;
        /// Deserialize does not depend on that order.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // GetFormatterWithVerify throws when the resolver has no formatter for the requested
            // type, so a resolver lacking the TypeEnum, decimal or DateTime formatters fails
            // during writing.
            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below, nineteen; a
            // mismatch makes a reader either take the data that follows as extra entries of this
            // map or leave real entries unread.
            writer.WriteMapHeader(19);
            // Each WriteRaw emits one key and the next call emits its value; the pairs must stay
            // adjacent and complete, or every later key and value shifts out of alignment.
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_IsOpened());
            // The bool and int fields are written with the writer's own primitive methods instead
            // of a resolved formatter, and Deserialize reads them back with ReadBoolean and
            // ReadInt32; an int goes out in the smallest MessagePack integer form that holds it.
            writer.Write(value.IsOpened);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_Amount());
            // Decimal and DateTime values go through formatters from options.Resolver, so their
            // wire form depends on the resolver, and the reading side needs one with matching
            // formatters.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_AvailableAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AvailableAmount, options);
            writer.WriteRaw(GetSpan_StateDescription());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StateDescription, options);
            writer.WriteRaw(GetSpan_UpdateDate());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.UpdateDate, options);
            writer.WriteRaw(GetSpan_CreateDate());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.CreateDate, options);
            writer.WriteRaw(GetSpan_ReturnPeriod());
            writer.Write(value.ReturnPeriod);
            writer.WriteRaw(GetSpan_ReturnPercent());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ReturnPercent, options);
            writer.WriteRaw(GetSpan_ReturnPeriodicity());
            writer.Write(value.ReturnPeriodicity);
            writer.WriteRaw(GetSpan_CorrWmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrWmid, options);
            writer.WriteRaw(GetSpan_CorrNick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrNick, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_State());
            writer.Write(value.State);
            writer.WriteRaw(GetSpan_AmountString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AmountString, options);
            writer.WriteRaw(GetSpan_ReturnPeriodString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReturnPeriodString, options);
            writer.WriteRaw(GetSpan_ReturnPercentString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReturnPercentString, options);
            writer.WriteRaw(GetSpan_ReturnPeriodicityString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReturnPeriodicityString, options);
        }

        /// <summary>
        /// Returns null for nil, otherwise builds the model from a map. A key absent from the map
        /// leaves its field at the default below, an unknown key is skipped, and a key that appears
        /// twice keeps the value read last.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once the depth limit in options.Security is
            // exceeded; the matching reader.Depth-- comes just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // Expects a map header at this point; any other token makes ReadMapHeader throw.
            var length = reader.ReadMapHeader();
            // These locals are the values used when a key is missing. For example, a map without a
            // Type entry yields TypeEnum.NUMBER_0, false for IsOpened, zero for the numbers, null
            // for the strings and default(DateTime) for both dates.
            var __Type__ = global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine.TypeEnum.NUMBER_0;
            var __IsOpened__ = false;
            string __Purse__ = null;
            var __Amount__ = default(decimal);
            var __AvailableAmount__ = default(decimal);
            string __StateDescription__ = null;
            var __UpdateDate__ = default(System.DateTime);
            var __CreateDate__ = default(System.DateTime);
            var __ReturnPeriod__ = 0;
            var __ReturnPercent__ = default(decimal);
            var __ReturnPeriodicity__ = 0;
            string __CorrWmid__ = null;
            string __CorrNick__ = null;
            string __Currency__ = null;
            var __State__ = 0;
            string __AmountString__ = null;
            string __ReturnPeriodString__ = null;
            string __ReturnPercentString__ = null;
            string __ReturnPeriodicityString__ = null;

            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan returns the key's bytes without the MessagePack header. Switching
                // on their length first narrows the candidates before any content is compared.
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // GetKey packs up to eight leading bytes of the span into one ulong and
                        // advances the span past them, so a key of eight bytes or fewer is matched
                        // with a single integer comparison.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701869908UL)
                        {
                            __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine.TypeEnum>().Deserialize(ref reader, options);
                            // This continue belongs to the for loop, not the switch, so a matched
                            // entry moves to the next key and bypasses reader.Skip(); each break
                            // instead falls through to the skip.
                            continue;
                        }
                        break;
                    case 5:
                        // Purse and State are both five bytes long, and the one GetKey result
                        // tells them apart.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435728577872UL:
                                __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 435744240723UL:
                                // ReadInt32 accepts any MessagePack integer and throws if the
                                // stored value does not fit in an int.
                                __State__ = reader.ReadInt32();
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
                    case 8:
                        // Four keys share the length eight. GetKey consumes all eight bytes, so
                        // each constant identifies one key exactly.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7234309758395577161UL:
                                __IsOpened__ = reader.ReadBoolean();
                                continue;
                            case 7235434498697097027UL:
                                __CorrWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7738144370401111875UL:
                                __CorrNick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8746956283274491203UL:
                                __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    case 10:
                        // Ten-byte keys need two GetKey calls: the first consumes eight bytes and
                        // picks the candidate, and the second reads the remaining two. UpdateDate
                        // and CreateDate differ only within their first eight bytes and share the
                        // same tail, so both branches test the same constant. A key whose first
                        // eight bytes match neither case breaks out, and its value is skipped.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7008838470619918421UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25972UL)
                                {
                                    __UpdateDate__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                                    continue;
                                }
                                // This break leaves only the inner switch; the outer break that
                                // follows then exits to reader.Skip().
                                break;
                            case 7008838470619984451UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25972UL)
                                {
                                    __CreateDate__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                    case 12:
                        // Twelve-byte keys are matched in two steps as well: eight bytes select
                        // ReturnPeriod or AmountString, and the second GetKey checks the last
                        // four.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7300456433843463506UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1685023090UL)
                                {
                                    __ReturnPeriod__ = reader.ReadInt32();
                                    continue;
                                }
                                break;
                            case 8382171349232086337UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1735289202UL)
                                {
                                    __AmountString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                    case 13:
                        // Keys of thirteen bytes or more are compared byte by byte with the span
                        // that Serialize writes. Slice(1) drops that span's header byte, so only
                        // the key text is compared, and reading and writing stay tied to the same
                        // bytes.
                        if (stringKey.SequenceEqual(GetSpan_ReturnPercent().Slice(1)))
                        {
                            __ReturnPercent__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 15:
                        if (stringKey.SequenceEqual(GetSpan_AvailableAmount().Slice(1)))
                        {
                            __AvailableAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 16:
                        if (stringKey.SequenceEqual(GetSpan_StateDescription().Slice(1)))
                        {
                            __StateDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 17:
                        if (stringKey.SequenceEqual(GetSpan_ReturnPeriodicity().Slice(1)))
                        {
                            __ReturnPeriodicity__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 18:
                        if (stringKey.SequenceEqual(GetSpan_ReturnPeriodString().Slice(1)))
                        {
                            __ReturnPeriodString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 19:
                        if (stringKey.SequenceEqual(GetSpan_ReturnPercentString().Slice(1)))
                        {
                            __ReturnPercentString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 23:
                        if (stringKey.SequenceEqual(GetSpan_ReturnPeriodicityString().Slice(1)))
                        {
                            __ReturnPeriodicityString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached by any key whose length or content matched no case. Skip consumes the
                // entry's whole value, nested maps and arrays included, so the next iteration
                // starts at a key; without it the unread value would be taken as the next key.
                reader.Skip();
            }

            // Arguments are positional and must follow the constructor's parameter order. C#
            // checks them only by type, so swapping two strings such as Purse and
            // StateDescription, or two ints such as ReturnPeriod and State, still builds and mixes
            // the fields up.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine(__Type__, __IsOpened__, __Purse__, __Amount__, __AvailableAmount__, __StateDescription__, __UpdateDate__, __CreateDate__, __ReturnPeriod__, __ReturnPercent__, __ReturnPeriodicity__, __CorrWmid__, __CorrNick__, __Currency__, __State__, __AmountString__, __ReturnPeriodString__, __ReturnPercentString__, __ReturnPeriodicityString__);
            // Undoes the earlier DepthStep so the caller's following values are measured at the
            // depth they started from.
            reader.Depth--;
            return ____result;
        }
    }
}
