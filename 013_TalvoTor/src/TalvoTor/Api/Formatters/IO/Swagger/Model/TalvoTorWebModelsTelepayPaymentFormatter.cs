/*
 * Converts a payment record to and from a MessagePack map keyed by field name. The record has
 * fifteen constructor fields plus a settable Source. Serialize writes every field, null or
 * default, and delegates strings, decimals, dates and parameter lists to formatters from the
 * options' resolver. Deserialize gathers values into locals, skips keys it does not recognise,
 * builds the object from fifteen of them, and then assigns Source. The key byte spans serve both
 * directions: Serialize copies them out, and Deserialize compares against some of them.
 */
using System;
using MessagePack;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Writes a payment as a MessagePack map of 16 string-keyed fields (the 15 first ones, then Source) and reads it back by key, so
    /// field order on the wire does not matter to the reader.
    /// </summary>
    public sealed class TalvoTorWebModelsTelepayPaymentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPayment>
    {
        /// <summary>
        /// Each span is written as-is by WriteRaw in key position, so it holds the key's full
        /// encoded form; Deserialize later drops its first byte to compare the key text alone.
        /// </summary>
        static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Account() { return new byte[8] { 167, 65, 99, 99, 111, 117, 110, 116 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Contractor() { return new byte[11] { 170, 67, 111, 110, 116, 114, 97, 99, 116, 111, 114 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_CurrencyId() { return new byte[11] { 170, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_PayAmount() { return new byte[10] { 169, 80, 97, 121, 65, 109, 111, 117, 110, 116 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_PayCurrencyId() { return new byte[14] { 173, 80, 97, 121, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_PayCurrency() { return new byte[12] { 171, 80, 97, 121, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Status() { return new byte[7] { 166, 83, 116, 97, 116, 117, 115 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_PayTranId() { return new byte[10] { 169, 80, 97, 121, 84, 114, 97, 110, 73, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Stamp() { return new byte[6] { 165, 83, 116, 97, 109, 112 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Completed() { return new byte[10] { 169, 67, 111, 109, 112, 108, 101, 116, 101, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Parameters() { return new byte[11] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_ReceiptParameters() { return new byte[18] { 177, 82, 101, 99, 101, 105, 112, 116, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPayment value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below; adding or removing
            // a field without changing 16 produces a map that readers will misparse.
            writer.WriteMapHeader(16);
            writer.WriteRaw(GetSpan_Id());
            // Integer and long fields go straight through the writer's Write overloads and are
            // read back with ReadInt32 or ReadInt64. The written value must therefore fit the type
            // the reader expects.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Account());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
            writer.WriteRaw(GetSpan_Contractor());
            writer.Write(value.Contractor);
            writer.WriteRaw(GetSpan_Amount());
            // Decimals are encoded however the resolver's decimal formatter chooses, so Amount and
            // PayAmount only read back correctly with a resolver whose decimal formatter reads
            // that form.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_CurrencyId());
            writer.Write(value.CurrencyId);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_PayAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PayAmount, options);
            writer.WriteRaw(GetSpan_PayCurrencyId());
            writer.Write(value.PayCurrencyId);
            writer.WriteRaw(GetSpan_PayCurrency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PayCurrency, options);
            writer.WriteRaw(GetSpan_Status());
            writer.Write(value.Status);
            writer.WriteRaw(GetSpan_PayTranId());
            writer.Write(value.PayTranId);
            writer.WriteRaw(GetSpan_Stamp());
            // Stamp and Completed are written even when they hold default(DateTime), so on read a
            // stored default and a missing key give the same result.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Stamp, options);
            writer.WriteRaw(GetSpan_Completed());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Completed, options);
            writer.WriteRaw(GetSpan_Parameters());
            // A null Parameters or ReceiptParameters list is passed to the list formatter
            // unchanged, and how it appears on the wire is up to that formatter.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Serialize(ref writer, value.Parameters, options);
            writer.WriteRaw(GetSpan_ReceiptParameters());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Serialize(ref writer, value.ReceiptParameters, options);
            // The key added after the first 15 is written as a plain string.
            writer.Write("Source"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Source, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPayment Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil in place of the map yields null, mirroring the WriteNil branch of Serialize.
            if (reader.TryReadNil()) return null;
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // length is taken from the incoming header and may differ from 16. A map without
            // Source, or one with extra unknown keys, still reads, because each pair is handled on
            // its own.
            var length = reader.ReadMapHeader();
            // Each field starts at its default, so a key missing from the input leaves 0, null or
            // default(DateTime) in the constructed object.
            long __Id__ = default(long);
            string __Account__ = default(string);
            int __Contractor__ = default(int);
            decimal __Amount__ = default(decimal);
            int __CurrencyId__ = default(int);
            string __Currency__ = default(string);
            decimal __PayAmount__ = default(decimal);
            int __PayCurrencyId__ = default(int);
            string __PayCurrency__ = default(string);
            int __Status__ = default(int);
            long __PayTranId__ = default(long);
            global::System.DateTime __Stamp__ = default(global::System.DateTime);
            global::System.DateTime __Completed__ = default(global::System.DateTime);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter> __Parameters__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter> __ReceiptParameters__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>);
            string __Source__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Source is matched by a full byte comparison before the length switch. The
                // six-byte branch below has no case for it and would skip its value, so moving
                // this check after the switch would silently lose Source.
                if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, global::System.Text.Encoding.UTF8.GetBytes("Source")))
                {
                    __Source__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                    continue;
                }
                // The branches narrow candidates by key length and then match an integer built
                // from the key's leading bytes. GetKey takes the span by reference and advances it
                // past the bytes it consumed, so longer keys need another check on what remains.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        // Two-byte keys have a single candidate, so one comparison either accepts
                        // the key or sends it to FAIL to be skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673ul) goto FAIL;
                        __Id__ = reader.ReadInt64();
                        continue;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772547957449537ul) goto FAIL;
                        __Account__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // The ten-byte keys share the packing of their first eight bytes only by
                    // branch. After GetKey advances the span, each case checks the remaining bytes
                    // with a second GetKey before reading the value.
                    case 10:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7310579615589884240ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29554ul) goto FAIL;
                                __Parameters__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Deserialize(ref reader, options);
                                continue;
                            case 8386654075301556035ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29295ul) goto FAIL;
                                __Contractor__ = reader.ReadInt32();
                                continue;
                            case 8746956283274491203ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673ul) goto FAIL;
                                __CurrencyId__ = reader.ReadInt32();
                                continue;
                        }
                    // Every branch ends in continue or goto FAIL, so control never falls from one
                    // case into the next even though the cases have no break.
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 482871440467ul) goto FAIL;
                        __Stamp__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        // Two six-byte keys are distinguished by the integer alone, because GetKey
                        // consumes all six bytes and nothing is left to check.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 126948300911699ul:
                                __Status__ = reader.ReadInt32();
                                continue;
                            case 128017765461313ul:
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8746956283274491203ul) goto FAIL;
                        __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Nine-byte keys leave one byte after GetKey takes eight, and each case checks
                    // that byte at index 0 of the advanced span.
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7959390431487811920ul:
                                if (stringKey[0] != 116) goto FAIL;
                                __PayAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 5291273755878318416ul:
                                if (stringKey[0] != 100) goto FAIL;
                                __PayTranId__ = reader.ReadInt64();
                                continue;
                            case 7310579611546251075ul:
                                if (stringKey[0] != 100) goto FAIL;
                                __Completed__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 13:
                        // The longer keys are compared byte for byte against the stored key span
                        // with its first byte sliced off, because ReadStringSpan returns only the
                        // key text without that leading byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PayCurrencyId().Slice(1))) goto FAIL;
                        __PayCurrencyId__ = reader.ReadInt32();
                        continue;
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PayCurrency().Slice(1))) goto FAIL;
                        __PayCurrency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 17:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ReceiptParameters().Slice(1))) goto FAIL;
                        __ReceiptParameters__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Deserialize(ref reader, options);
                        continue;
                }

            }

            // The constructor takes the fifteen fields in the same order that Serialize writes
            // them. Source is not a constructor parameter, so it is set on the result afterwards.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPayment(__Id__, __Account__, __Contractor__, __Amount__, __CurrencyId__, __Currency__, __PayAmount__, __PayCurrencyId__, __PayCurrency__, __Status__, __PayTranId__, __Stamp__, __Completed__, __Parameters__, __ReceiptParameters__);
            ____result.Source = __Source__;
            // Gives back the nesting depth taken by DepthStep at the start of this call.
            reader.Depth--;
            return ____result;
        }
    }
}
