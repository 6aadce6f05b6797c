/*
 * Converts a DebtTender model to and from a MessagePack map keyed by property name, with the
 * formatters it needs taken from options.Resolver. Serialize writes sixteen name/value pairs: each
 * key is written from a pre-encoded span, strings, decimals and the enum go through resolver
 * formatters, and the int and bool fields are written directly. Deserialize reads the map in any
 * key order. It dispatches first on the key's byte length and then on the key's bytes, keeps the
 * last value seen for a key, skips unknown keys and passes the collected values to the model's
 * constructor. Keys absent from the input keep their defaults.
 */
#pragma warning disable 1591

#pragma warning disable 8019
#pragma warning disable 1573
#pragma warning disable 1591
#pragma warning disable 8073
#pragma warning disable 3016
#pragma warning disable 8603

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;

    /// <summary>DebtTender</summary>
    /// <summary>
    /// DebtTender
    ///  Formatter class for MessagePack serialization and deserialization
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtDebtTenderFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender>
    {

        /// <summary>
        /// Each GetSpan_ helper returns one key already encoded as a MessagePack string, with the
        /// header byte first. Serialize writes it verbatim with WriteRaw, and for the longer keys
        /// Deserialize compares the bytes after Slice(1) drops the header. The shorter keys are
        /// matched by numeric constants in Deserialize instead, so changing a key's bytes here
        /// means changing the matching constant too.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };

        private static System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[] { 164, 87, 109, 105, 100 };

        private static System.ReadOnlySpan<byte> GetSpan_WmidNick() => new byte[] { 168, 87, 109, 105, 100, 78, 105, 99, 107 };

        private static System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };

        private static System.ReadOnlySpan<byte> GetSpan_Period() => new byte[] { 166, 80, 101, 114, 105, 111, 100 };

        private static System.ReadOnlySpan<byte> GetSpan_Percent() => new byte[] { 167, 80, 101, 114, 99, 101, 110, 116 };

        private static System.ReadOnlySpan<byte> GetSpan_Periodicity() => new byte[] { 171, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 121 };

        private static System.ReadOnlySpan<byte> GetSpan_PurseType() => new byte[] { 169, 80, 117, 114, 115, 101, 84, 121, 112, 101 };

        private static System.ReadOnlySpan<byte> GetSpan_Currency() => new byte[] { 168, 67, 117, 114, 114, 101, 110, 99, 121 };

        private static System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };

        private static System.ReadOnlySpan<byte> GetSpan_AmountString() => new byte[] { 172, 65, 109, 111, 117, 110, 116, 83, 116, 114, 105, 110, 103 };

        private static System.ReadOnlySpan<byte> GetSpan_ReturnPeriodString() => new byte[] { 178, 82, 101, 116, 117, 114, 110, 80, 101, 114, 105, 111, 100, 83, 116, 114, 105, 110, 103 };

        private static System.ReadOnlySpan<byte> GetSpan_ReturnPercentString() => new byte[] { 179, 82, 101, 116, 117, 114, 110, 80, 101, 114, 99, 101, 110, 116, 83, 116, 114, 105, 110, 103 };

        private static System.ReadOnlySpan<byte> GetSpan_ReturnPeriodicityString() => new byte[] { 183, 82, 101, 116, 117, 114, 110, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 121, 83, 116, 114, 105, 110, 103 };

        private static System.ReadOnlySpan<byte> GetSpan_AgreementHtml() => new byte[] { 173, 65, 103, 114, 101, 101, 109, 101, 110, 116, 72, 116, 109, 108 };

        private static System.ReadOnlySpan<byte> GetSpan_Active() => new byte[] { 166, 65, 99, 116, 105, 118, 101 };

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as a single nil rather than an empty map, and Deserialize
            // turns that nil back into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count in this header must equal the number of pairs written below, sixteen here.
            // Adding or removing a property without updating it leaves the map count and the
            // actual pairs out of step for any reader.
            writer.WriteMapHeader(16);
            writer.WriteRaw(GetSpan_Type());
            // The enum goes through the resolver, so its wire form is whatever the resolver's enum
            // formatter produces, and Deserialize reads it back through the same formatter type.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Wmid());
            // Strings are handed to the resolver's string formatter, so a null Wmid or other null
            // string property is encoded by that formatter rather than rejected here.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_WmidNick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.WmidNick, options);
            writer.WriteRaw(GetSpan_Amount());
            // Amount and Percent are decimals encoded by the resolver's decimal formatter, not by
            // a direct writer call like the int fields.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Period());
            // Period, Periodicity, Id and Active are written directly as int and bool primitives,
            // matching the ReadInt32 and ReadBoolean calls in Deserialize.
            writer.Write(value.Period);
            writer.WriteRaw(GetSpan_Percent());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Percent, options);
            writer.WriteRaw(GetSpan_Periodicity());
            writer.Write(value.Periodicity);
            writer.WriteRaw(GetSpan_PurseType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PurseType, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_AmountString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AmountString, options);
            writer.WriteRaw(GetSpan_ReturnPeriodString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReturnPeriodString, options);
            writer.WriteRaw(GetSpan_ReturnPercentString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReturnPercentString, options);
            writer.WriteRaw(GetSpan_ReturnPeriodicityString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReturnPeriodicityString, options);
            writer.WriteRaw(GetSpan_AgreementHtml());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AgreementHtml, options);
            writer.WriteRaw(GetSpan_Active());
            // Active is the last of the sixteen pairs, so the writer ends just past this map.
            writer.Write(value.Active);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil token is consumed and yields null, mirroring the null branch of Serialize.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the options' depth limit.
            // The Depth decrement before returning keeps the depth balanced for the caller.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The loop runs once per pair announced by this header, so the order of keys in the
            // input does not matter.
            var length = reader.ReadMapHeader();
            // Each local starts at its type's default, or NUMBER_0 for Type, and keeps it if its
            // key never appears. For example, input holding only an Id of 7 yields a tender with
            // Id 7, Amount 0, Active false and null strings.
            var __Type__ = global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender.TypeEnum.NUMBER_0;
            var __Wmid__ = default(string);
            var __WmidNick__ = default(string);
            var __Amount__ = default(decimal);
            var __Period__ = default(int);
            var __Percent__ = default(decimal);
            var __Periodicity__ = default(int);
            var __PurseType__ = default(string);
            var __Currency__ = default(string);
            var __Id__ = default(int);
            var __AmountString__ = default(string);
            var __ReturnPeriodString__ = default(string);
            var __ReturnPercentString__ = default(string);
            var __ReturnPeriodicityString__ = default(string);
            var __AgreementHtml__ = default(string);
            var __Active__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                // The key is read as a span of raw bytes without building a string. The switch on
                // its byte length narrows the candidates before any byte comparison.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // This is the shared target for every mismatch: the value belonging to an
                    // unrecognised key is skipped whole, so the next iteration starts at the
                    // following key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // GetKey packs the key bytes into a ulong, so for four-byte keys one
                        // numeric comparison separates Wmid from Type.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL: // Wmid
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701869908UL: // Type
                                __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender.TypeEnum>().Deserialize(ref reader, options);
                                continue;
                            default:
                                // A key of the right length but an unknown value still falls to
                                // FAIL and is skipped.
                                goto FAIL;
                        }
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Eight bytes fill one ulong exactly, so a single comparison settles
                            // WmidNick versus Currency.
                            case 7738144370165640535UL: // WmidNick
                                __WmidNick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8746956283274491203UL: // Currency
                                __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Three six-byte keys share this length. A repeated key simply
                            // overwrites the value read earlier.
                            case 110429673252176UL: // Period
                                __Period__ = reader.ReadInt32();
                                continue;
                            case 128017765461313UL: // Amount
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 111559249781569UL: // Active
                                __Active__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 7:
                        // Percent is the only seven-byte key, so one GetKey comparison decides
                        // between reading it and skipping.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772479037629776UL)
                        {
                            goto FAIL;
                        }

                        __Percent__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        // Longer keys are compared byte for byte against the stored span minus its
                        // header byte. The case label has already checked the length, so only the
                        // contents are compared here.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_Periodicity().Slice(1)))
                        {
                            goto FAIL;
                        }

                        // Periodicity is read as a raw int, so the serializing side must keep
                        // writing it with writer.Write.
                        __Periodicity__ = reader.ReadInt32();
                        continue;
                    case 9:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_PurseType().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __PurseType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL)
                        {
                            goto FAIL;
                        }

                        // ReadInt32 accepts any MessagePack integer that fits in an int and throws
                        // on one that does not, which makes the whole read fail.
                        __Id__ = reader.ReadInt32();
                        continue;
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_AmountString().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __AmountString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 18:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_ReturnPeriodString().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __ReturnPeriodString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 19:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_ReturnPercentString().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __ReturnPercentString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Each remaining string key has a length no other key shares, so one byte
                    // comparison per case is enough.
                    case 23:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_ReturnPeriodicityString().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __ReturnPeriodicityString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 13:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_AgreementHtml().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __AgreementHtml__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Values reach the model through its constructor in positional order, so this argument
            // list must track the constructor's parameter order. Swapping two string arguments
            // here would silently swap their values.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender(__Type__, __Wmid__, __WmidNick__, __Amount__, __Period__, __Percent__, __Periodicity__, __PurseType__, __Currency__, __Id__, __AmountString__, __ReturnPeriodString__, __ReturnPercentString__, __ReturnPeriodicityString__, __AgreementHtml__, __Active__);
            // Balances the DepthStep above before handing back the result.
            reader.Depth--;
            return ____result;
        }
    }
}
