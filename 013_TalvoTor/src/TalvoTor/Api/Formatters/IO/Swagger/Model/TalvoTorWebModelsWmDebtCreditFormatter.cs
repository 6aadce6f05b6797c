/*
 * Converts TalvoTorWebModelsWmDebtCredit objects to and from MessagePack maps whose keys are
 * field-name strings. Serialize writes each key from the byte spans at the bottom of the file
 * using WriteRaw, then writes the value either through a formatter from the options' resolver or
 * through one of the writer's own integer writes; CreditLine is the only key written as a run-time
 * string. Deserialize accepts keys in any order. It tests each key for CreditLine first, then
 * picks candidates by key length and compares them against the same spans with their first byte
 * removed, storing values in locals that keep defaults when their key is absent. Those locals feed
 * the model's constructor, and CreditLine is assigned afterwards. The two methods share only the
 * span helpers and the resolver from options; the formatter holds no instance state.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

#pragma warning disable 219
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for TalvoTorWebModelsWmDebtCredit that stores the object as a map keyed by field
    /// name, so fields can be added or reordered without breaking readers that ignore unknown keys.
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtCreditFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCredit>
    {

        /// <summary>
        /// Writes all 26 fields every time (the 25 first ones, then CreditLine), including null
        /// strings and zero amounts. There is no omission of default values.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCredit value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null object becomes a single nil with no map header. Deserialize's TryReadNil
            // turns that back into null, so the two sides must keep this pairing.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver supplies formatters for the strings, decimals, DateTime values, the
            // enum and the nested credit line. GetFormatterWithVerify throws when the resolver has
            // no formatter for a type, so the type of any new field must be resolvable.
            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below, currently 26.
            // Adding or removing a field without changing it corrupts the stream for every reader.
            writer.WriteMapHeader(26);
            // WriteRaw copies the span's bytes verbatim and adds no string header, so each span
            // must already be a complete encoded key. Each value must be written directly after
            // its key so the key/value pairs stay aligned.
            writer.WriteRaw(GetSpan_Type());
            // The enum goes through the resolver, so its encoding depends on the formatter the
            // resolver provides. Deserialize must use options whose resolver decodes the same
            // form.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCredit.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_CorrWmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrWmid, options);
            writer.WriteRaw(GetSpan_CorrNick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrNick, options);
            writer.WriteRaw(GetSpan_CorrPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrPurse, options);
            writer.WriteRaw(GetSpan_PurseRet());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PurseRet, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_AmountToReturn());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountToReturn, options);
            writer.WriteRaw(GetSpan_AmountRestToReturn());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountRestToReturn, options);
            writer.WriteRaw(GetSpan_ReturnDate());
            // DateTime values also go through the resolver, so their encoding depends on the
            // configured formatter. Writer and reader need matching options for dates to
            // round-trip.
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.ReturnDate, options);
            writer.WriteRaw(GetSpan_ReturnPeriodicity());
            // The int fields (ReturnPeriodicity, PaymentId, ContractId, State and Id) and the long
            // WmTranId skip the resolver and use the writer's own Write overloads, which choose
            // the shortest integer encoding for each value. Deserialize reads these same keys with
            // ReadInt32 or ReadInt64.
            writer.Write(value.ReturnPeriodicity);
            writer.WriteRaw(GetSpan_StateDescription());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StateDescription, options);
            writer.WriteRaw(GetSpan_UpdateDate());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.UpdateDate, options);
            writer.WriteRaw(GetSpan_CreateDate());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.CreateDate, options);
            writer.WriteRaw(GetSpan_PaymentId());
            writer.Write(value.PaymentId);
            writer.WriteRaw(GetSpan_WmTranId());
            writer.Write(value.WmTranId);
            writer.WriteRaw(GetSpan_ContractId());
            writer.Write(value.ContractId);
            writer.WriteRaw(GetSpan_State());
            writer.Write(value.State);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_ReturnPeriodicityString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReturnPeriodicityString, options);
            writer.WriteRaw(GetSpan_ReturnedAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ReturnedAmount, options);
            writer.WriteRaw(GetSpan_NextPaymentAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.NextPaymentAmount, options);
            writer.WriteRaw(GetSpan_NextPaymentDate());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.NextPaymentDate, options);
            writer.WriteRaw(GetSpan_AmountMustBeReturnedForNow());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountMustBeReturnedForNow, options);
            writer.WriteRaw(GetSpan_DebtAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DebtAmount, options);
            // The key added after the first 25 is written as a plain string.
            writer.Write("CreditLine"); formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine>().Serialize(ref writer, value.CreditLine, options);
        }

        /// <summary>
        /// Reads a map with any key order. Unknown keys are skipped, absent keys keep their
        /// defaults, and a repeated key keeps its last value because each match only reassigns its
        /// local. The loop runs over the count taken from the map header, so decoding does not rely
        /// on the count Serialize writes.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCredit Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil is consumed and returns null before DepthStep runs, so no depth decrement is
            // needed on this path.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once it passes the limit set
            // in options.Security, which bounds recursion through nested values such as
            // CreditLine. The matching decrement comes just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // ReadMapHeader throws if the next value is not a map, so an array-shaped record fails
            // here. The returned length counts key/value pairs, not bytes.
            var length = reader.ReadMapHeader();

            // A missing Type key leaves NUMBER_0, which is set explicitly here, not through
            // default(...).
            var __Type__ = global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCredit.TypeEnum.NUMBER_0;
            // The other locals start at their type's default (null strings, zero amounts and ids,
            // DateTime.MinValue for dates). These values reach the constructor for every key the
            // map lacks.
            var __CorrWmid__ = default(string);
            var __CorrNick__ = default(string);
            var __CorrPurse__ = default(string);
            var __PurseRet__ = default(string);
            var __Amount__ = default(decimal);
            var __AmountToReturn__ = default(decimal);
            var __AmountRestToReturn__ = default(decimal);
            var __ReturnDate__ = default(DateTime);
            var __ReturnPeriodicity__ = default(int);
            var __StateDescription__ = default(string);
            var __UpdateDate__ = default(DateTime);
            var __CreateDate__ = default(DateTime);
            var __PaymentId__ = default(int);
            var __WmTranId__ = default(long);
            var __ContractId__ = default(int);
            var __State__ = default(int);
            var __Id__ = default(int);
            var __Currency__ = default(string);
            var __ReturnPeriodicityString__ = default(string);
            var __ReturnedAmount__ = default(decimal);
            var __NextPaymentAmount__ = default(decimal);
            var __NextPaymentDate__ = default(DateTime);
            var __AmountMustBeReturnedForNow__ = default(decimal);
            var __DebtAmount__ = default(decimal);
            // CreditLine stays null when the map has no such key.
            var __CreditLine__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine);

            // An empty map (length 0) skips the loop and produces an object built entirely from
            // the defaults above.
            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan returns the key's UTF-8 bytes without the string header. For this
                // reason the comparisons below drop the first byte of each stored span.
                ReadOnlySpan<byte> key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // CreditLine is tested before the length switch because it has no stored span and
                // no length case. Its bytes come from GetBytes on every pass, so every key read
                // goes through this comparison first.
                if (key.SequenceEqual(global::System.Text.Encoding.UTF8.GetBytes("CreditLine")))
                {
                    __CreditLine__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine>().Deserialize(ref reader, options);
                    continue;
                }

                // The switch on key length narrows each key to the few names of that length before
                // any byte comparison. For example, a 10-byte key is tried against the ReturnDate,
                // UpdateDate, CreateDate, ContractId and DebtAmount spans in that order. The first
                // match reads the value and continues the loop; no match falls to break.
                switch (key.Length)
                {
                    case 2:
                        if (key.SequenceEqual(GetSpan_Id().Slice(1)))
                        {
                            // ReadInt32 throws if the stored integer does not fit in an int or if
                            // the value is not an integer, so a nil in an int field fails the
                            // whole read.
                            __Id__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 4:
                        if (key.SequenceEqual(GetSpan_Type().Slice(1)))
                        {
                            __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCredit.TypeEnum>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 5:
                        if (key.SequenceEqual(GetSpan_State().Slice(1)))
                        {
                            __State__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 6:
                        if (key.SequenceEqual(GetSpan_Amount().Slice(1)))
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    // Five names share this length, so a key can go through up to five comparisons
                    // before it matches. An 8-byte key that matches none of them is skipped.
                    case 8:
                        if (key.SequenceEqual(GetSpan_CorrWmid().Slice(1)))
                        {
                            __CorrWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_CorrNick().Slice(1)))
                        {
                            __CorrNick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_PurseRet().Slice(1)))
                        {
                            __PurseRet__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_WmTranId().Slice(1)))
                        {
                            // WmTranId is the only 64-bit field. Reading it with ReadInt32 would
                            // throw for any id outside the int range.
                            __WmTranId__ = reader.ReadInt64();
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_Currency().Slice(1)))
                        {
                            __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 9:
                        if (key.SequenceEqual(GetSpan_CorrPurse().Slice(1)))
                        {
                            __CorrPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_PaymentId().Slice(1)))
                        {
                            __PaymentId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 10:
                        if (key.SequenceEqual(GetSpan_ReturnDate().Slice(1)))
                        {
                            __ReturnDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_UpdateDate().Slice(1)))
                        {
                            __UpdateDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_CreateDate().Slice(1)))
                        {
                            __CreateDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_ContractId().Slice(1)))
                        {
                            __ContractId__ = reader.ReadInt32();
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_DebtAmount().Slice(1)))
                        {
                            __DebtAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 14:
                        if (key.SequenceEqual(GetSpan_AmountToReturn().Slice(1)))
                        {
                            __AmountToReturn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_ReturnedAmount().Slice(1)))
                        {
                            __ReturnedAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 15:
                        if (key.SequenceEqual(GetSpan_NextPaymentDate().Slice(1)))
                        {
                            __NextPaymentDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 16:
                        if (key.SequenceEqual(GetSpan_StateDescription().Slice(1)))
                        {
                            __StateDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 17:
                        if (key.SequenceEqual(GetSpan_ReturnPeriodicity().Slice(1)))
                        {
                            __ReturnPeriodicity__ = reader.ReadInt32();
                            continue;
                        }
                        if (key.SequenceEqual(GetSpan_NextPaymentAmount().Slice(1)))
                        {
                            __NextPaymentAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 18:
                        if (key.SequenceEqual(GetSpan_AmountRestToReturn().Slice(1)))
                        {
                            __AmountRestToReturn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 23:
                        if (key.SequenceEqual(GetSpan_ReturnPeriodicityString().Slice(1)))
                        {
                            __ReturnPeriodicityString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 26:
                        if (key.SequenceEqual(GetSpan_AmountMustBeReturnedForNow().Slice(1)))
                        {
                            __AmountMustBeReturnedForNow__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached only through break, when no case exists for the key's length or no span
                // in that case matches. Skip consumes the entire value, including nested maps or
                // arrays, so the next pass starts at the next key.
                reader.Skip();
            }

            // Arguments follow the constructor's parameter order, not the read or write order;
            // Type, for example, is passed twentieth, after ReturnPeriodicityString. Many
            // parameters share a type (strings, decimals, DateTime, int), so a reordered parameter
            // list would compile and silently swap values. Any such change must be copied here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtCredit(__CorrWmid__, __CorrNick__, __CorrPurse__, __PurseRet__, __Amount__, __AmountToReturn__, __AmountRestToReturn__, __ReturnDate__, __ReturnPeriodicity__, __StateDescription__, __UpdateDate__, __CreateDate__, __PaymentId__, __WmTranId__, __ContractId__, __State__, __Id__, __Currency__, __ReturnPeriodicityString__, __Type__, __ReturnedAmount__, __NextPaymentAmount__, __NextPaymentDate__, __AmountMustBeReturnedForNow__, __DebtAmount__);
            // CreditLine is set through its property after construction because the constructor
            // call does not take it.
            ____result.CreditLine = __CreditLine__;
            // Undoes the DepthStep above and keeps the reader's depth balanced for the caller's
            // later reads.
            reader.Depth--;
            return ____result;
        }


        // StringKey Utf8 Span
        static ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };
        /// <summary>
        /// Each helper's bytes serve two roles. Serialize writes them whole with WriteRaw, and
        /// Deserialize compares everything after the first byte. The sliced length must equal the
        /// case that tests the span, or that key is never recognized.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_CorrWmid() => new byte[] { 168, 67, 111, 114, 114, 87, 109, 105, 100 };
        static ReadOnlySpan<byte> GetSpan_CorrNick() => new byte[] { 168, 67, 111, 114, 114, 78, 105, 99, 107 };
        static ReadOnlySpan<byte> GetSpan_CorrPurse() => new byte[] { 169, 67, 111, 114, 114, 80, 117, 114, 115, 101 };
        static ReadOnlySpan<byte> GetSpan_PurseRet() => new byte[] { 168, 80, 117, 114, 115, 101, 82, 101, 116 };
        static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        static ReadOnlySpan<byte> GetSpan_AmountToReturn() => new byte[] { 174, 65, 109, 111, 117, 110, 116, 84, 111, 82, 101, 116, 117, 114, 110 };
        static ReadOnlySpan<byte> GetSpan_AmountRestToReturn() => new byte[] { 178, 65, 109, 111, 117, 110, 116, 82, 101, 115, 116, 84, 111, 82, 101, 116, 117, 114, 110 };
        static ReadOnlySpan<byte> GetSpan_ReturnDate() => new byte[] { 170, 82, 101, 116, 117, 114, 110, 68, 97, 116, 101 };
        static ReadOnlySpan<byte> GetSpan_ReturnPeriodicity() => new byte[] { 177, 82, 101, 116, 117, 114, 110, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 121 };
        static ReadOnlySpan<byte> GetSpan_StateDescription() => new byte[] { 176, 83, 116, 97, 116, 101, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 };
        static ReadOnlySpan<byte> GetSpan_UpdateDate() => new byte[] { 170, 85, 112, 100, 97, 116, 101, 68, 97, 116, 101 };
        static ReadOnlySpan<byte> GetSpan_CreateDate() => new byte[] { 170, 67, 114, 101, 97, 116, 101, 68, 97, 116, 101 };
        static ReadOnlySpan<byte> GetSpan_PaymentId() => new byte[] { 169, 80, 97, 121, 109, 101, 110, 116, 73, 100 };
        static ReadOnlySpan<byte> GetSpan_WmTranId() => new byte[] { 168, 87, 109, 84, 114, 97, 110, 73, 100 };
        static ReadOnlySpan<byte> GetSpan_ContractId() => new byte[] { 170, 67, 111, 110, 116, 114, 97, 99, 116, 73, 100 };
        static ReadOnlySpan<byte> GetSpan_State() => new byte[] { 165, 83, 116, 97, 116, 101 };
        /// <summary>
        /// This is the only span tested in case 2, the shortest key length handled.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        static ReadOnlySpan<byte> GetSpan_Currency() => new byte[] { 168, 67, 117, 114, 114, 101, 110, 99, 121 };
        /// <summary>
        /// This is the only span tried in case 23, so its bytes after the first must be exactly 23
        /// long for the key to be read.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_ReturnPeriodicityString() => new byte[] { 183, 82, 101, 116, 117, 114, 110, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 121, 83, 116, 114, 105, 110, 103 };
        static ReadOnlySpan<byte> GetSpan_ReturnedAmount() => new byte[] { 174, 82, 101, 116, 117, 114, 110, 101, 100, 65, 109, 111, 117, 110, 116 };
        static ReadOnlySpan<byte> GetSpan_NextPaymentAmount() => new byte[] { 177, 78, 101, 120, 116, 80, 97, 121, 109, 101, 110, 116, 65, 109, 111, 117, 110, 116 };
        static ReadOnlySpan<byte> GetSpan_NextPaymentDate() => new byte[] { 175, 78, 101, 120, 116, 80, 97, 121, 109, 101, 110, 116, 68, 97, 116, 101 };
        /// <summary>
        /// This is the only span tested in case 26, the longest key length handled.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_AmountMustBeReturnedForNow() => new byte[] { 186, 65, 109, 111, 117, 110, 116, 77, 117, 115, 116, 66, 101, 82, 101, 116, 117, 114, 110, 101, 100, 70, 111, 114, 78, 111, 119 };
        /// <summary>
        /// DebtAmount is the fifth and last candidate in case 10. A key of that length is compared
        /// against it only after the four earlier spans fail to match.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_DebtAmount() => new byte[] { 170, 68, 101, 98, 116, 65, 109, 111, 117, 110, 116 };
    }
}
