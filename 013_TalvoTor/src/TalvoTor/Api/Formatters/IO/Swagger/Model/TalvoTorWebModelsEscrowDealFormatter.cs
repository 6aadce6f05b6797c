/*
 * Converts an escrow deal model to and from a MessagePack map keyed by property name. Strings,
 * decimals, dates and the two nested enum types go through the resolver in the options, while ints
 * and bools go straight to the writer or reader. Serialize writes a fixed 25-entry map and copies
 * a pre-encoded key span before each value. Deserialize accepts the entries in any order and
 * matches each key first by its byte length, then by packed eight-byte chunks or a full byte
 * compare against the same spans. Matched values fill locals that start at their defaults, unknown
 * values are skipped, and the model is built once through its constructor after the loop.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsEscrowDealFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsEscrowDealFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal>
    {
        #region UTF8 binaries

        /// <summary>
        /// Each span holds one key as it is written to the stream, so Serialize can copy it with
        /// WriteRaw without encoding it again. The longest keys are also compared in Deserialize
        /// using these spans with the first byte sliced off. Changing a key's text therefore means
        /// changing its span here and its matching check in Deserialize.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Status() => new byte[7] { 166, 83, 116, 97, 116, 117, 115 };

        private static ReadOnlySpan<byte> GetSpan_State() => new byte[6] { 165, 83, 116, 97, 116, 101 };

        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_CreationDate() => new byte[13] { 172, 67, 114, 101, 97, 116, 105, 111, 110, 68, 97, 116, 101 };

        private static ReadOnlySpan<byte> GetSpan_Description() => new byte[12] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 };

        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[7] { 166, 65, 109, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_Duration() => new byte[9] { 168, 68, 117, 114, 97, 116, 105, 111, 110 };

        private static ReadOnlySpan<byte> GetSpan_CorrWmid() => new byte[9] { 168, 67, 111, 114, 114, 87, 109, 105, 100 };

        private static ReadOnlySpan<byte> GetSpan_DepositSeller() => new byte[14] { 173, 68, 101, 112, 111, 115, 105, 116, 83, 101, 108, 108, 101, 114 };

        private static ReadOnlySpan<byte> GetSpan_DepositBuyer() => new byte[13] { 172, 68, 101, 112, 111, 115, 105, 116, 66, 117, 121, 101, 114 };

        private static ReadOnlySpan<byte> GetSpan_CurrencyId() => new byte[11] { 170, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_IsBuyer() => new byte[8] { 167, 73, 115, 66, 117, 121, 101, 114 };

        private static ReadOnlySpan<byte> GetSpan_CorrNick() => new byte[9] { 168, 67, 111, 114, 114, 78, 105, 99, 107 };

        private static ReadOnlySpan<byte> GetSpan_EscrowUrl() => new byte[10] { 169, 69, 115, 99, 114, 111, 119, 85, 114, 108 };

        private static ReadOnlySpan<byte> GetSpan_SellerState() => new byte[12] { 171, 83, 101, 108, 108, 101, 114, 83, 116, 97, 116, 101 };

        private static ReadOnlySpan<byte> GetSpan_BuyerState() => new byte[11] { 170, 66, 117, 121, 101, 114, 83, 116, 97, 116, 101 };

        private static ReadOnlySpan<byte> GetSpan_StatusString() => new byte[13] { 172, 83, 116, 97, 116, 117, 115, 83, 116, 114, 105, 110, 103 };

        private static ReadOnlySpan<byte> GetSpan_DurationString() => new byte[15] { 174, 68, 117, 114, 97, 116, 105, 111, 110, 83, 116, 114, 105, 110, 103 };

        private static ReadOnlySpan<byte> GetSpan_DepositToSeller() => new byte[16] { 175, 68, 101, 112, 111, 115, 105, 116, 84, 111, 83, 101, 108, 108, 101, 114 };

        private static ReadOnlySpan<byte> GetSpan_AmountCurrencyId() => new byte[17] { 176, 65, 109, 111, 117, 110, 116, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_Comiss() => new byte[7] { 166, 67, 111, 109, 105, 115, 115 };

        private static ReadOnlySpan<byte> GetSpan_Modified() => new byte[9] { 168, 77, 111, 100, 105, 102, 105, 101, 100 };

        private static ReadOnlySpan<byte> GetSpan_ContractId() => new byte[11] { 170, 67, 111, 110, 116, 114, 97, 99, 116, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_CanCancel() => new byte[10] { 169, 67, 97, 110, 67, 97, 110, 99, 101, 108 };

        private static ReadOnlySpan<byte> GetSpan_CanAccept() => new byte[10] { 169, 67, 97, 110, 65, 99, 99, 101, 112, 116 };

        #endregion

        /// <summary>
        /// Writes null as a MessagePack nil; otherwise writes a map whose announced entry count
        /// must equal the number of key and value pairs written below. Adding or removing a member
        /// means changing the header and the pairs together, or a reader will take the wrong bytes
        /// as keys.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver from the options supplies the formatters for decimal, DateTime, string
            // and both enums, so registering a different formatter for any of these changes both
            // how it is written here and how Deserialize reads it back.
            IFormatterResolver formatterResolver = options.Resolver;
            // 25 is the count of pairs written below, from Status through CanAccept; each pair is
            // a raw key span followed by its value.
            writer.WriteMapHeader(25);
            writer.WriteRaw(GetSpan_Status());
            // How the enum values are encoded depends on the formatter the resolver returns, and
            // Deserialize reads them through the same lookup, so both sides need the same resolver
            // for a round trip.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal.StatusEnum>().Serialize(ref writer, value.Status, options);
            writer.WriteRaw(GetSpan_State());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal.StateEnum>().Serialize(ref writer, value.State, options);
            writer.WriteRaw(GetSpan_Id());
            // Ints and bools are written directly, and the writer picks the smallest MessagePack
            // integer form that holds the value. Deserialize reads them back with ReadInt32 or
            // ReadBoolean, so changing a member's type means changing both calls.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_CreationDate());
            // The same DateTime formatter is used when reading CreationDate back, so a value only
            // round-trips exactly when both sides use matching options.
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.CreationDate, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Duration());
            writer.Write(value.Duration);
            writer.WriteRaw(GetSpan_CorrWmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrWmid, options);
            writer.WriteRaw(GetSpan_DepositSeller());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DepositSeller, options);
            writer.WriteRaw(GetSpan_DepositBuyer());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DepositBuyer, options);
            writer.WriteRaw(GetSpan_CurrencyId());
            writer.Write(value.CurrencyId);
            writer.WriteRaw(GetSpan_IsBuyer());
            writer.Write(value.IsBuyer);
            writer.WriteRaw(GetSpan_CorrNick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrNick, options);
            writer.WriteRaw(GetSpan_EscrowUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.EscrowUrl, options);
            writer.WriteRaw(GetSpan_SellerState());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SellerState, options);
            writer.WriteRaw(GetSpan_BuyerState());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.BuyerState, options);
            writer.WriteRaw(GetSpan_StatusString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StatusString, options);
            writer.WriteRaw(GetSpan_DurationString());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DurationString, options);
            writer.WriteRaw(GetSpan_DepositToSeller());
            writer.Write(value.DepositToSeller);
            writer.WriteRaw(GetSpan_AmountCurrencyId());
            writer.Write(value.AmountCurrencyId);
            writer.WriteRaw(GetSpan_Comiss());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comiss, options);
            writer.WriteRaw(GetSpan_Modified());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Modified, options);
            writer.WriteRaw(GetSpan_ContractId());
            writer.Write(value.ContractId);
            writer.WriteRaw(GetSpan_CanCancel());
            writer.Write(value.CanCancel);
            writer.WriteRaw(GetSpan_CanAccept());
            writer.Write(value.CanAccept);
        }

        /// <summary>
        /// Returns null when the next token is nil; otherwise expects a map with string keys. Any
        /// member whose key never appears keeps its type's default, so an empty map yields a deal
        /// with Id 0, null strings, zero decimals, default dates and enums, and false flags.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and fails once the maximum set in the
            // options is exceeded. The matching Depth decrement after the constructor restores the
            // depth for the caller.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // readSize is the number of pairs announced by the map header, and the loop reads
            // exactly that many. If a key appears twice, the later value overwrites the earlier
            // one.
            int readSize = reader.ReadMapHeader();

            // Each member is held in a local until the loop ends because the model is built only
            // through its constructor, which takes all 25 values at once.
            global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal.StatusEnum status__ = default(global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal.StatusEnum);
            global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal.StateEnum state__ = default(global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal.StateEnum);
            int id__ = default(int);
            DateTime creationDate__ = default(DateTime);
            string description__ = default(string);
            decimal amount__ = default(decimal);
            int duration__ = default(int);
            string corrWmid__ = default(string);
            decimal depositSeller__ = default(decimal);
            decimal depositBuyer__ = default(decimal);
            int currencyId__ = default(int);
            bool isBuyer__ = default(bool);
            string corrNick__ = default(string);
            string escrowUrl__ = default(string);
            string sellerState__ = default(string);
            string buyerState__ = default(string);
            string statusString__ = default(string);
            string durationString__ = default(string);
            bool depositToSeller__ = default(bool);
            int amountCurrencyId__ = default(int);
            decimal comiss__ = default(decimal);
            DateTime modified__ = default(DateTime);
            int contractId__ = default(int);
            bool canCancel__ = default(bool);
            bool canAccept__ = default(bool);

            for (int i = 0; i < readSize; i++)
            {
                // ReadStringSpan returns the key's bytes without their string header, so matching
                // starts on the key length. GetKey then consumes up to eight bytes from the front
                // of stringKey, returns them packed into a ulong and advances the span, which lets
                // longer keys be checked chunk by chunk.
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Every matched key ends in continue, which goes straight to the next map entry.
                // Any break, from an inner switch or from this one, falls through to reader.Skip,
                // which consumes the unrecognised value so the reader stays positioned on the next
                // key.
                switch (stringKey.Length)
                {
                    // Keys of eight bytes or fewer fit in one ulong, so a single GetKey comparison
                    // covers the whole key.
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673ul)
                        {
                            // ReadInt32 fails on an integer outside the Int32 range or on a
                            // non-integer token, and that failure aborts the whole
                            // deserialization.
                            id__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435744240723ul)
                        {
                            state__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal.StateEnum>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // Three six-byte keys share this length, so the packed value is computed once
                    // and switched on.
                    case 6:
                        // highKey is declared here, but the whole outer switch is one scope, so
                        // the later length cases assign and reuse it. Deleting this case, or
                        // moving it after those cases, stops them from compiling.
                        ulong highKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (highKey)
                        {
                            case 126939527212867ul:
                                comiss__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 126948300911699ul:
                                status__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal.StatusEnum>().Deserialize(ref reader, options);
                                continue;
                            case 128017765461313ul:
                                amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32199719677752137ul)
                        {
                            isBuyer__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                    // An eight-byte key is consumed entirely by one GetKey, so no tail check is
                    // needed and the four candidates are told apart by the packed value alone.
                    case 8:
                        highKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (highKey)
                        {
                            case 7234304265016340301ul:
                                modified__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 7235434498697097027ul:
                                corrWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7738144370401111875ul:
                                corrNick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7957695015158969668ul:
                                duration__ = reader.ReadInt32();
                                continue;
                        }

                        break;
                    // For nine-byte keys the first GetKey consumes eight bytes and leaves one byte
                    // in stringKey. Each candidate then compares that last byte directly, because
                    // matching the first eight bytes is not enough on its own.
                    case 9:
                        highKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (highKey)
                        {
                            case 7305804384547266883ul:
                                if (stringKey[0] == 108)
                                {
                                    canCancel__ = reader.ReadBoolean();
                                    continue;
                                }

                                break;
                            case 8098988782846370115ul:
                                if (stringKey[0] == 116)
                                {
                                    canAccept__ = reader.ReadBoolean();
                                    continue;
                                }

                                break;
                            case 8238622413888385861ul:
                                if (stringKey[0] == 108)
                                {
                                    escrowUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                        }

                        break;
                    // For ten-byte keys the first eight bytes select a candidate, and a second
                    // GetKey packs the remaining two bytes, which must also match. A key that
                    // shares the first eight bytes but differs in the last two therefore falls
                    // through to reader.Skip.
                    case 10:
                        highKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (highKey)
                        {
                            case 7022329469771281730ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25972ul)
                                {
                                    buyerState__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                            case 8386654075301556035ul:
                                // This tail value is the same as the one checked for CurrencyId
                                // and for the two-byte key in case 2, so the tail alone does not
                                // identify a key; the first chunk must also match.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673ul)
                                {
                                    contractId__ = reader.ReadInt32();
                                    continue;
                                }

                                break;
                            case 8746956283274491203ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673ul)
                                {
                                    currencyId__ = reader.ReadInt32();
                                    continue;
                                }

                                break;
                        }

                        break;
                    // Eleven-byte keys are checked as an eight-byte chunk followed by a three-byte
                    // tail.
                    case 11:
                        highKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (highKey)
                        {
                            case 8382169111402931539ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6648929ul)
                                {
                                    sellerState__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                            case 8390322045806929220ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7237481ul)
                                {
                                    description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                        }

                        break;
                    // Twelve-byte keys are checked as an eight-byte chunk followed by a four-byte
                    // tail.
                    case 12:
                        highKey = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (highKey)
                        {
                            case 4788568248313472324ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1919252853ul)
                                {
                                    depositBuyer__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                            case 7957695015158116931ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1702125892ul)
                                {
                                    creationDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                            case 8382170279767536723ul:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1735289202ul)
                                {
                                    statusString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                        }

                        break;
                    // From 13 bytes up, each length has exactly one candidate. The key is compared
                    // byte for byte against its stored span, and Slice(1) drops the span's leading
                    // header byte because stringKey holds only the key bytes.
                    case 13:
                        if (stringKey.SequenceEqual(GetSpan_DepositSeller().Slice(1)))
                        {
                            depositSeller__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 14:
                        if (stringKey.SequenceEqual(GetSpan_DurationString().Slice(1)))
                        {
                            durationString__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 15:
                        if (stringKey.SequenceEqual(GetSpan_DepositToSeller().Slice(1)))
                        {
                            depositToSeller__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                    case 16:
                        if (stringKey.SequenceEqual(GetSpan_AmountCurrencyId().Slice(1)))
                        {
                            amountCurrencyId__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                }

                // Reached for any unrecognised key, including a length that has no case here. Skip
                // consumes the whole value, including nested maps or arrays, so extra members in
                // the input are ignored.
                reader.Skip();
            }

            // The constructor takes the members in its own order, starting with id and with status
            // and state in tenth and eleventh place, which differs from the wire order. Any change
            // to the constructor's signature must be mirrored in this argument list.
            var result = new global::IO.Swagger.Model.TalvoTorWebModelsEscrowDeal(id__, creationDate__, description__, amount__, duration__, corrWmid__, depositSeller__, depositBuyer__, currencyId__, status__, state__, isBuyer__, corrNick__, escrowUrl__, sellerState__, buyerState__, statusString__, durationString__, depositToSeller__, amountCurrencyId__, comiss__, modified__, contractId__, canCancel__, canAccept__);
            reader.Depth--;
            return result;
        }
    }
}
