/*
 * Converts transaction records, and the additional-field and metadata-field entries held in their
 * two lists, to and from MessagePack maps keyed by property name. Each formatter's Serialize
 * writes a fixed-count map header and then each key followed at once by its value, handing
 * strings, decimals, dates, enums, lists and nullables to the resolver carried in the options.
 * Deserialize accepts the keys in any order: it splits first on key length and then on key bytes,
 * keeps each recognised value in a local, and builds the object through its constructor once the
 * map is consumed. The transaction formatter also writes and reads twelve further keys as plain
 * strings, routed through ReadAdded and copied onto the result after construction. In all three
 * formatters, keys that are not recognised are skipped.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Runtime.CompilerServices;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no fields. The key set is repeated in four places: the GetSpan_ methods, Serialize,
    /// the Deserialize matching, and ReadAdded for the later keys. A key added or renamed in one
    /// place must change in the others, and the map header count must change too, or the value is
    /// lost on a round trip or the map is misread.
    /// </summary>
    public sealed class TalvoTorWebModelsTransactionsTransactionFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>
    {
        /// <summary>
        /// Each GetSpan_ method returns one key as it appears in the stream: a leading header byte
        /// followed by the key's bytes. Serialize copies it out unchanged with WriteRaw. The
        /// Deserialize branches that compare whole keys drop that first byte with Slice(1), because
        /// ReadStringSpan yields the key bytes without their header.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_ProtectionType()
        {
            return new byte[]{174, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 84, 121, 112, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_State()
        {
            return new byte[]{165, 83, 116, 97, 116, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_SystemId()
        {
            return new byte[]{168, 83, 121, 115, 116, 101, 109, 73, 100}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[]{162, 73, 100}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Amount()
        {
            return new byte[]{166, 65, 109, 111, 117, 110, 116}
            ;
        }

        /// <summary>
        /// The key uses the property's own spelling. Reading matches these exact bytes, so a stream
        /// using any other spelling falls through to ReadAdded, gets false, and has its value
        /// skipped.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Comission()
        {
            return new byte[]{169, 67, 111, 109, 105, 115, 115, 105, 111, 110}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Balance()
        {
            return new byte[]{167, 66, 97, 108, 97, 110, 99, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Purse()
        {
            return new byte[]{165, 80, 117, 114, 115, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_CorrNick()
        {
            return new byte[]{168, 67, 111, 114, 114, 78, 105, 99, 107}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_CorrWmid()
        {
            return new byte[]{168, 67, 111, 114, 114, 87, 109, 105, 100}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_CorrPurse()
        {
            return new byte[]{169, 67, 111, 114, 114, 80, 117, 114, 115, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_CreateDate()
        {
            return new byte[]{170, 67, 114, 101, 97, 116, 101, 68, 97, 116, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_UpdateDate()
        {
            return new byte[]{170, 85, 112, 100, 97, 116, 101, 68, 97, 116, 101}
            ;
        }

        /// <summary>
        /// Besides naming the key on write, this span is the comparison target for every 11-byte
        /// key in Deserialize, since it is the only known key of that length.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_UpdateStamp()
        {
            return new byte[]{171, 85, 112, 100, 97, 116, 101, 83, 116, 97, 109, 112}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_InvoiceId()
        {
            return new byte[]{169, 73, 110, 118, 111, 105, 99, 101, 73, 100}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Purpose()
        {
            return new byte[]{167, 80, 117, 114, 112, 111, 115, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_ReceiptUrl()
        {
            return new byte[]{170, 82, 101, 99, 101, 105, 112, 116, 85, 114, 108}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_ProtectionCode()
        {
            return new byte[]{174, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 67, 111, 100, 101}
            ;
        }

        /// <summary>
        /// At 23 bytes after the header, this is the longest key. Deserialize compares it whole, so
        /// the key must match byte for byte.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_ProtectionCodeMinLength()
        {
            return new byte[]{183, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 67, 111, 100, 101, 77, 105, 110, 76, 101, 110, 103, 116, 104}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_ProtectionTime()
        {
            return new byte[]{174, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 84, 105, 109, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_IsIncome()
        {
            return new byte[]{168, 73, 115, 73, 110, 99, 111, 109, 101}
            ;
        }

        /// <summary>
        /// The only 18-byte key. Deserialize checks it with a whole-span comparison rather than
        /// with GetKey numbers.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_IsCreditReturnable()
        {
            return new byte[]{178, 73, 115, 67, 114, 101, 100, 105, 116, 82, 101, 116, 117, 114, 110, 97, 98, 108, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_IsCredit()
        {
            return new byte[]{168, 73, 115, 67, 114, 101, 100, 105, 116}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_IsCopyable()
        {
            return new byte[]{170, 73, 115, 67, 111, 112, 121, 97, 98, 108, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_IsBackSendable()
        {
            return new byte[]{174, 73, 115, 66, 97, 99, 107, 83, 101, 110, 100, 97, 98, 108, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_ReturnedAmount()
        {
            return new byte[]{174, 82, 101, 116, 117, 114, 110, 101, 100, 65, 109, 111, 117, 110, 116}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_AdditionalFields()
        {
            return new byte[]{176, 65, 100, 100, 105, 116, 105, 111, 110, 97, 108, 70, 105, 101, 108, 100, 115}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Metadata()
        {
            return new byte[]{168, 77, 101, 116, 97, 100, 97, 116, 97}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_StateDescription()
        {
            return new byte[]{176, 83, 116, 97, 116, 101, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110}
            ;
        }

        /// <summary>
        /// A null transaction is written as nil. Otherwise a map of 41 key/value pairs is written,
        /// with nested values handed to the resolver's formatters.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction value, MessagePackSerializerOptions options)
        {
            // A null reference becomes a single nil. Deserialize turns it back into null through
            // TryReadNil before any map header is read.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            // GetFormatterWithVerify throws when the resolver has no formatter for the requested
            // type. By then the map header and earlier pairs are already in the writer.
            var formatterResolver = options.Resolver;
            // The count must equal the pairs written below: 29 ready-made keys plus 12
            // plain-string keys give 41. A reader relies on this header to know how many key/value
            // pairs follow, so a mismatch misaligns everything read after it.
            writer.WriteMapHeader(41);
            // Keys go out in a fixed order, but Deserialize does not depend on that order. Each
            // key is followed directly by its value. The two enums go through the resolver, and
            // Deserialize reads them back through the same resolver.
            writer.WriteRaw(GetSpan_ProtectionType()); formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction.ProtectionTypeEnum>().Serialize(ref writer, value.ProtectionType, options); // ProtectionType
            writer.WriteRaw(GetSpan_State()); formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction.StateEnum>().Serialize(ref writer, value.State, options); // State
            // Plain int, long and bool properties are written straight to the writer with no
            // formatter lookup. The matching reads in Deserialize are ReadInt32, ReadInt64 and
            // ReadBoolean, chosen to fit the property types.
            writer.WriteRaw(GetSpan_SystemId()); writer.Write(value.SystemId); // SystemId
            writer.WriteRaw(GetSpan_Id()); writer.Write(value.Id); // Id
            // Decimals, strings and dates are written by whatever formatter the configured
            // resolver returns for the type. Deserialize asks the same resolver for the same type,
            // so the two sides agree on the wire form.
            writer.WriteRaw(GetSpan_Amount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options); // Amount
            writer.WriteRaw(GetSpan_Comission()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comission, options); // Comission
            writer.WriteRaw(GetSpan_Balance()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Balance, options); // Balance
            // String properties are passed to the string formatter as they are, so a null string
            // is left to that formatter and not checked here.
            writer.WriteRaw(GetSpan_Purse()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options); // Purse
            writer.WriteRaw(GetSpan_CorrNick()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrNick, options); // CorrNick
            writer.WriteRaw(GetSpan_CorrWmid()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrWmid, options); // CorrWmid
            writer.WriteRaw(GetSpan_CorrPurse()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrPurse, options); // CorrPurse
            writer.WriteRaw(GetSpan_CreateDate()); formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.CreateDate, options); // CreateDate
            writer.WriteRaw(GetSpan_UpdateDate()); formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.UpdateDate, options); // UpdateDate
            writer.WriteRaw(GetSpan_UpdateStamp()); writer.Write(value.UpdateStamp); // UpdateStamp
            writer.WriteRaw(GetSpan_InvoiceId()); writer.Write(value.InvoiceId); // InvoiceId
            writer.WriteRaw(GetSpan_Purpose()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purpose, options); // Purpose
            writer.WriteRaw(GetSpan_ReceiptUrl()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReceiptUrl, options); // ReceiptUrl
            writer.WriteRaw(GetSpan_ProtectionCode()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ProtectionCode, options); // ProtectionCode
            writer.WriteRaw(GetSpan_ProtectionCodeMinLength()); writer.Write(value.ProtectionCodeMinLength); // ProtectionCodeMinLength
            writer.WriteRaw(GetSpan_ProtectionTime()); writer.Write(value.ProtectionTime); // ProtectionTime
            writer.WriteRaw(GetSpan_IsIncome()); writer.Write(value.IsIncome); // IsIncome
            writer.WriteRaw(GetSpan_IsCreditReturnable()); writer.Write(value.IsCreditReturnable); // IsCreditReturnable
            writer.WriteRaw(GetSpan_IsCredit()); writer.Write(value.IsCredit); // IsCredit
            writer.WriteRaw(GetSpan_IsCopyable()); writer.Write(value.IsCopyable); // IsCopyable
            writer.WriteRaw(GetSpan_IsBackSendable()); writer.Write(value.IsBackSendable); // IsBackSendable
            writer.WriteRaw(GetSpan_ReturnedAmount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ReturnedAmount, options); // ReturnedAmount
            // Each list is written by the resolver's formatter for the list type. Elements go
            // through the resolver's formatter for their model type, which can be one of the two
            // formatters further down.
            writer.WriteRaw(GetSpan_AdditionalFields()); formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel>>().Serialize(ref writer, value.AdditionalFields, options); // AdditionalFields
            writer.WriteRaw(GetSpan_Metadata()); formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionMetadataFieldModel>>().Serialize(ref writer, value.Metadata, options); // Metadata
            writer.WriteRaw(GetSpan_StateDescription()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StateDescription, options); // StateDescription
            // The keys added after the first 29 are written as plain strings.
            writer.Write("TelepayPaymentId"); formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.TelepayPaymentId, options);
            writer.Write("TelepayContractorId"); formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.TelepayContractorId, options);
            writer.Write("InnerRequestId"); formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.InnerRequestId, options);
            writer.Write("OuterRequestId"); formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.OuterRequestId, options);
            // The nullable bools and ints let the stream carry nil, which reads back as null.
            writer.Write("IsConfirmationAllowed"); formatterResolver.GetFormatterWithVerify<bool?>().Serialize(ref writer, value.IsConfirmationAllowed, options);
            writer.Write("IsRejectable"); formatterResolver.GetFormatterWithVerify<bool?>().Serialize(ref writer, value.IsRejectable, options);
            writer.Write("CancellationAvailable"); formatterResolver.GetFormatterWithVerify<bool?>().Serialize(ref writer, value.CancellationAvailable, options);
            // Type and MarketStatus are the only strings among the twelve added keys. The rest are
            // nullable ints or bools.
            writer.Write("Type"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);
            writer.Write("MarketStatus"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MarketStatus, options);
            writer.Write("IsSelfPayment"); formatterResolver.GetFormatterWithVerify<bool?>().Serialize(ref writer, value.IsSelfPayment, options);
            writer.Write("IsWmToPurse"); formatterResolver.GetFormatterWithVerify<bool?>().Serialize(ref writer, value.IsWmToPurse, options);
            writer.Write("IsWmFromPurse"); formatterResolver.GetFormatterWithVerify<bool?>().Serialize(ref writer, value.IsWmFromPurse, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil where the map should be gives null and consumes the nil. Otherwise nothing is
            // consumed and the map header is read next.
            if (reader.TryReadNil()) return null;
            // DepthStep raises the reader's depth and throws once the maximum nesting in the
            // security options is exceeded, which stops deeply nested input. The matching Depth--
            // runs just before the successful return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // length is the pair count declared in the stream, not 41. The loop reads exactly that
            // many keys, so a shorter map leaves the absent properties at their defaults, and
            // surplus unknown keys are skipped.
            var length = reader.ReadMapHeader();
            // Each of the 29 constructor arguments starts at its type's default (0, false, null or
            // default DateTime) and keeps it if its key never appears. A key that appears twice
            // keeps the value read last.
            var __ProtectionType__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction.ProtectionTypeEnum);
            var __State__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction.StateEnum);
            var __SystemId__ = default(int);
            var __Id__ = default(long);
            var __Amount__ = default(decimal);
            var __Comission__ = default(decimal);
            var __Balance__ = default(decimal);
            var __Purse__ = default(string);
            var __CorrNick__ = default(string);
            var __CorrWmid__ = default(string);
            var __CorrPurse__ = default(string);
            var __CreateDate__ = default(DateTime);
            var __UpdateDate__ = default(DateTime);
            var __UpdateStamp__ = default(long);
            var __InvoiceId__ = default(long);
            var __Purpose__ = default(string);
            var __ReceiptUrl__ = default(string);
            var __ProtectionCode__ = default(string);
            var __ProtectionCodeMinLength__ = default(int);
            var __ProtectionTime__ = default(int);
            var __IsIncome__ = default(bool);
            var __IsCreditReturnable__ = default(bool);
            var __IsCredit__ = default(bool);
            var __IsCopyable__ = default(bool);
            var __IsBackSendable__ = default(bool);
            var __ReturnedAmount__ = default(decimal);
            var __AdditionalFields__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel>);
            var __Metadata__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionMetadataFieldModel>);
            var __StateDescription__ = default(string);
            // Holds the values of the keys added after the first 29 until the result is built.
            var __added__ = new global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction();
            // Each pass reads one key and then exactly one value. A matched branch reads the value
            // with the type's reader or formatter. Every unmatched path reaches FAIL, where
            // ReadAdded either reads the value or returns false and Skip discards it. Leaving a
            // value unread would make the next pass read it as a key.
            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan yields the key's UTF-8 bytes without the header. The switch below
                // first narrows by byte length, so a key is only compared with known keys of the
                // same length.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // GetKey advances stringKey, so the whole key is kept for the added keys.
                var __key__ = stringKey;
                // Lengths with no known key go straight to default. For example, the 4-byte key
                // Type and the 12-byte IsRejectable reach FAIL without any byte comparison and are
                // handed to ReadAdded.
                switch (stringKey.Length)
                {
                    default:
                    // Reached directly or by goto from any branch whose bytes did not match.
                    // ReadAdded receives __key__, the full key, because stringKey may already have
                    // been advanced. Example: the 11-byte IsWmToPurse enters the length-11 case,
                    // fails the UpdateStamp comparison, jumps here, and ReadAdded stores its
                    // value.
                    FAIL:
                        if (ReadAdded(ref reader, __key__, __added__, options)) continue;
                        // Only keys that ReadAdded does not know reach Skip, which steps over the
                        // whole value, including any nested map or array.
                        reader.Skip();
                        continue;
                    case 2:
                        // With a single two-byte candidate, one GetKey call covers the whole key,
                        // so its result alone settles the match.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 25673UL: // Id
                                __Id__ = reader.ReadInt64();
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 5:
                        // Two five-byte keys share this length. The GetKey result over the whole
                        // key tells them apart, and any other five-byte key goes to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435744240723UL: // State
                                __State__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction.StateEnum>().Deserialize(ref reader, options);
                                continue;
                            case 435728577872UL: // Purse
                                __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 128017765461313UL: // Amount
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28538298379821378UL: // Balance
                                __Balance__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 28555895112889680UL: // Purpose
                                __Purpose__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    // Six keys have eight bytes, and each is decided by a single GetKey value.
                    // Unlike the nine- and ten-byte cases, no bytes remain for a further check.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7738144370401111875UL: // CorrNick
                                __CorrNick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7226427359605520723UL: // SystemId
                                // Read as an int to match the int Serialize writes and the int
                                // constructor argument. Id, UpdateStamp and InvoiceId are read as
                                // longs for the same reason.
                                __SystemId__ = reader.ReadInt32();
                                continue;
                            case 7235434498697097027UL: // CorrWmid
                                __CorrWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7308620243134935881UL: // IsIncome
                                __IsIncome__ = reader.ReadBoolean();
                                continue;
                            case 8388346167825757001UL: // IsCredit
                                __IsCredit__ = reader.ReadBoolean();
                                continue;
                            case 7022344802737087821UL: // Metadata
                                __Metadata__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionMetadataFieldModel>>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 9:
                        // For nine-byte keys the first GetKey consumes eight bytes, leaving one in
                        // stringKey. Each case checks that last byte before accepting, so a key
                        // that shares the first eight bytes but ends differently goes to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8028074750291832643UL: // Comission
                                if (stringKey[0] != 110) goto FAIL;
                                __Comission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8318840450084663107UL: // CorrPurse
                                if (stringKey[0] != 101) goto FAIL;
                                __CorrPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 5288742641909263945UL: // InvoiceId
                                if (stringKey[0] != 100) goto FAIL;
                                __InvoiceId__ = reader.ReadInt64();
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 10:
                        // Ten-byte keys need a second GetKey for the two bytes left after the
                        // first eight. CreateDate and UpdateDate are checked against the same tail
                        // value because the two keys end in the same two bytes.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7008838470619984451UL: // CreateDate
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25972UL) goto FAIL;
                                // Dates use the resolver's DateTime formatter, the same one
                                // Serialize asks for.
                                __CreateDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 7008838470619918421UL: // UpdateDate
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25972UL) goto FAIL;
                                __UpdateDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 6157670188497200466UL: // ReceiptUrl
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 27762UL) goto FAIL;
                                __ReceiptUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7089080812267860809UL: // IsCopyable
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25964UL) goto FAIL;
                                __IsCopyable__ = reader.ReadBoolean();
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 11:
                        // UpdateStamp is the only eleven-byte key, so the key is compared whole
                        // against the span minus its header byte instead of going through GetKey.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_UpdateStamp().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __UpdateStamp__ = reader.ReadInt64();
                        continue;
                    case 14:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // The three 14-byte Protection keys share their first eight bytes and
                            // land on this one case. A second GetKey over the remaining six bytes
                            // picks Code, Time or Type.
                            case 7598807758677176912UL: // Protecti
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    case 111482037825135UL: // ProtectionCode
                                        __ProtectionCode__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        continue;
                                    case 111520592981615UL: // ProtectionTime
                                        __ProtectionTime__ = reader.ReadInt32();
                                        continue;
                                    case 111533746318959UL: // ProtectionType
                                        // ProtectionType is written first by Serialize, yet it is
                                        // matched here by length and bytes. Its position in the
                                        // stream plays no part.
                                        __ProtectionType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction.ProtectionTypeEnum>().Deserialize(ref reader, options);
                                        continue;
                                    default:
                                        goto FAIL;
                                }
                            // The other two 14-byte keys have one candidate each, so a single
                            // check of the remaining six bytes confirms them. InnerRequestId and
                            // OuterRequestId, also 14 bytes, fail here and go to ReadAdded.
                            case 7301297495475385161UL: // IsBackSendable
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 111516181423214UL) goto FAIL;
                                __IsBackSendable__ = reader.ReadBoolean();
                                continue;
                            case 7234309814316459346UL: // ReturnedAmount
                                // The tail is compared against the same value as the six-byte
                                // Amount key, since ReturnedAmount ends in those same six bytes.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) goto FAIL;
                                __ReturnedAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 16:
                        // Sixteen bytes take two full GetKey calls: the first picks a candidate
                        // and the second must match the last eight bytes. TelepayPaymentId, also
                        // 16 bytes, matches neither first value and reaches ReadAdded through
                        // FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7957695015292265537UL: // AdditionalFields
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8314889994846497889UL) goto FAIL;
                                __AdditionalFields__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel>>().Deserialize(ref reader, options);
                                continue;
                            case 8315127489544418387UL: // StateDescription
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7957695015410037347UL) goto FAIL;
                                __StateDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 18:
                        // The only 18-byte key, compared whole with the span minus its header
                        // byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_IsCreditReturnable().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __IsCreditReturnable__ = reader.ReadBoolean();
                        continue;
                    case 23:
                        // The only 23-byte key, checked the same way as the 11- and 18-byte keys.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ProtectionCodeMinLength().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __ProtectionCodeMinLength__ = reader.ReadInt32();
                        continue;
                }
            }

            // The 29 locals are passed in the constructor's parameter order, which differs from
            // the map order. For example, ProtectionType and State, written first, come after
            // ProtectionTime here. Arguments of the same type can be swapped without a compile
            // error, so this order must follow the constructor exactly.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction(__SystemId__, __Id__, __Amount__, __Comission__, __Balance__, __Purse__, __CorrNick__, __CorrWmid__, __CorrPurse__, __CreateDate__, __UpdateDate__, __UpdateStamp__, __InvoiceId__, __Purpose__, __ReceiptUrl__, __ProtectionCode__, __ProtectionCodeMinLength__, __ProtectionTime__, __ProtectionType__, __State__, __IsIncome__, __IsCreditReturnable__, __IsCredit__, __IsCopyable__, __IsBackSendable__, __ReturnedAmount__, __AdditionalFields__, __Metadata__, __StateDescription__);
            // The twelve added values are copied from the holder onto the constructed result. For
            // a key ReadAdded never saw, the copied value is whatever the holder's parameterless
            // constructor left there.
            ____result.TelepayPaymentId = __added__.TelepayPaymentId;
            ____result.TelepayContractorId = __added__.TelepayContractorId;
            ____result.InnerRequestId = __added__.InnerRequestId;
            ____result.OuterRequestId = __added__.OuterRequestId;
            ____result.IsConfirmationAllowed = __added__.IsConfirmationAllowed;
            ____result.IsRejectable = __added__.IsRejectable;
            ____result.CancellationAvailable = __added__.CancellationAvailable;
            ____result.Type = __added__.Type;
            ____result.MarketStatus = __added__.MarketStatus;
            ____result.IsSelfPayment = __added__.IsSelfPayment;
            ____result.IsWmToPurse = __added__.IsWmToPurse;
            ____result.IsWmFromPurse = __added__.IsWmFromPurse;
            // Undoes DepthStep, so values read after this transaction start from the caller's
            // depth.
            reader.Depth--;
            return ____result;
        }

        /// <summary>
        /// Reads the value of a key added after the first 29 into target; false for any other key,
        /// whose value is left unread.
        /// </summary>
        private static bool ReadAdded(ref MessagePackReader reader, ReadOnlySpan<byte> key, global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction target, MessagePackSerializerOptions options)
        {
            // Unlike the byte-level matching in Deserialize, the key is decoded to a string and
            // compared by value, so key length plays no part. A key that is not listed returns
            // false before the reader is touched, which leaves the value for the caller's Skip.
            var r = options.Resolver;
            switch (System.Text.Encoding.UTF8.GetString(key))
            {
                // Each case reads exactly one value into target and returns true, so the caller
                // moves to the next key without skipping anything.
                case "TelepayPaymentId": target.TelepayPaymentId = r.GetFormatterWithVerify<int?>().Deserialize(ref reader, options); return true;
                case "TelepayContractorId": target.TelepayContractorId = r.GetFormatterWithVerify<int?>().Deserialize(ref reader, options); return true;
                case "InnerRequestId": target.InnerRequestId = r.GetFormatterWithVerify<int?>().Deserialize(ref reader, options); return true;
                case "OuterRequestId": target.OuterRequestId = r.GetFormatterWithVerify<int?>().Deserialize(ref reader, options); return true;
                case "IsConfirmationAllowed": target.IsConfirmationAllowed = r.GetFormatterWithVerify<bool?>().Deserialize(ref reader, options); return true;
                case "IsRejectable": target.IsRejectable = r.GetFormatterWithVerify<bool?>().Deserialize(ref reader, options); return true;
                case "CancellationAvailable": target.CancellationAvailable = r.GetFormatterWithVerify<bool?>().Deserialize(ref reader, options); return true;
                // The string entries go through the resolver's string formatter, the same one
                // Serialize uses for these keys.
                case "Type": target.Type = r.GetFormatterWithVerify<string>().Deserialize(ref reader, options); return true;
                case "MarketStatus": target.MarketStatus = r.GetFormatterWithVerify<string>().Deserialize(ref reader, options); return true;
                case "IsSelfPayment": target.IsSelfPayment = r.GetFormatterWithVerify<bool?>().Deserialize(ref reader, options); return true;
                case "IsWmToPurse": target.IsWmToPurse = r.GetFormatterWithVerify<bool?>().Deserialize(ref reader, options); return true;
                case "IsWmFromPurse": target.IsWmFromPurse = r.GetFormatterWithVerify<bool?>().Deserialize(ref reader, options); return true;
                default:
                    return false;
            }
        }
    }
    /// <summary>
    /// Writes and reads one entry of the transaction's additional-fields list as a four-string map.
    /// It uses the same nil handling, depth tracking and skipping of unknown keys as the
    /// transaction formatter, but has no second lookup for extra keys.
    /// </summary>
    public sealed class TalvoTorWebModelsTransactionsTransactionAdditionalFieldModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel>
    {
        private static ReadOnlySpan<byte> GetSpan_Label()
        {
            return new byte[]{165, 76, 97, 98, 101, 108}
            ;
        }

        /// <summary>
        /// DisplayValue is the only twelve-byte key here, so Deserialize compares it whole with
        /// this span minus its header byte.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_DisplayValue()
        {
            return new byte[]{172, 68, 105, 115, 112, 108, 97, 121, 86, 97, 108, 117, 101}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[]{162, 73, 100}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Value()
        {
            return new byte[]{165, 86, 97, 108, 117, 101}
            ;
        }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // Four pairs follow, so the header says 4. All four values are strings and go through
            // the string formatter even when null.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Label()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Label, options); // Label
            writer.WriteRaw(GetSpan_DisplayValue()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DisplayValue, options); // DisplayValue
            writer.WriteRaw(GetSpan_Id()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Id, options); // Id
            writer.WriteRaw(GetSpan_Value()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options); // Value
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop reads as many pairs as the stream declares. Any of the four keys that never
            // appears leaves its argument null.
            var length = reader.ReadMapHeader();
            var __Label__ = default(string);
            var __DisplayValue__ = default(string);
            var __Id__ = default(string);
            var __Value__ = default(string);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Matching is by key length: five bytes for Label and Value, two for Id, twelve
                // for DisplayValue. Every other length is skipped.
                switch (stringKey.Length)
                {
                    default:
                    // The value of an unrecognised key is skipped whole, so the next pass starts
                    // on a key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // Label and Value share a length, and their GetKey values over all five
                        // bytes tell them apart.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 465557414220UL: // Label
                                __Label__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 435761733974UL: // Value
                                __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 25673UL: // Id
                                __Id__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DisplayValue().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __DisplayValue__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The arguments go in the order Label, DisplayValue, Id, Value, which matches the
            // order Serialize writes them.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel(__Label__, __DisplayValue__, __Id__, __Value__);
            // Balances the DepthStep taken at the start.
            reader.Depth--;
            return ____result;
        }
    }
    
    /// <summary>
    /// Handles the Id/Value entries of the transaction's metadata list, following the same pattern
    /// as the additional-field formatter with a two-pair map.
    /// </summary>
    public sealed class TalvoTorWebModelsTransactionsTransactionMetadataFieldModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionMetadataFieldModel>
    {
        /// <summary>
        /// The same key bytes as the matching spans in the other formatters. Each formatter keeps
        /// its own copy.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[]{162, 73, 100}
            ;
        }

        private static ReadOnlySpan<byte> GetSpan_Value()
        {
            return new byte[]{165, 86, 97, 108, 117, 101}
            ;
        }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionMetadataFieldModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // The header count of 2 matches the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Id()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Id, options); // Id
            writer.WriteRaw(GetSpan_Value()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options); // Value
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionMetadataFieldModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Id__ = default(string);
            var __Value__ = default(string);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only two-byte and five-byte keys can match. Other keys, such as Label or
                // DisplayValue if a stream carries them, are skipped.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 25673UL: // Id
                                __Id__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435761733974UL: // Value
                                __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                }
            }

            // Any key absent from the stream leaves its argument null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransactionMetadataFieldModel(__Id__, __Value__);
            // Restores the depth raised by DepthStep.
            reader.Depth--;
            return ____result;
        }
    }

}
