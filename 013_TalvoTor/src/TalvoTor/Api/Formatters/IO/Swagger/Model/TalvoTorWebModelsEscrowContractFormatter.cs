/*
 * Converts an escrow contract model to a MessagePack map of 27 string-keyed entries and back.
 * Serialize writes each key as a prebuilt byte span from the GetSpan_ helpers, then its value. Int
 * and bool values go straight to the writer; enums, dates, strings, decimals and the version list
 * go through the options' resolver. Deserialize accepts keys in any order and collects each value
 * into a local, matching the key first by its byte length and then by eight-byte words or a full
 * byte comparison. The locals are then passed to the model's constructor: keys that are absent
 * keep their type's default, and unknown keys are skipped.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Collections.Generic;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no instance state, so one instance can serve any number of calls at once; all key data
    /// comes from the static span helpers below.
    /// </summary>
    public sealed class TalvoTorWebModelsEscrowContractFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract>
    {
        /// <summary>
        /// Each helper returns a key already encoded as a MessagePack string, with its header byte
        /// first. Serialize copies it out unchanged with WriteRaw, and Deserialize compares against
        /// it after Slice(1) drops that header. Changing a name here changes the wire format and
        /// must be matched in the key dispatch of Deserialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Status() { return new byte[]{166, 83, 116, 97, 116, 117, 115}; }
        private static System.ReadOnlySpan<byte> GetSpan_State() { return new byte[]{165, 83, 116, 97, 116, 101}; }
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[]{162, 73, 100}; }
        private static System.ReadOnlySpan<byte> GetSpan_CreationDate() { return new byte[]{172, 67, 114, 101, 97, 116, 105, 111, 110, 68, 97, 116, 101}; }
        private static System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[]{171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110}; }
        private static System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[]{166, 65, 109, 111, 117, 110, 116}; }
        private static System.ReadOnlySpan<byte> GetSpan_Duration() { return new byte[]{168, 68, 117, 114, 97, 116, 105, 111, 110}; }
        private static System.ReadOnlySpan<byte> GetSpan_CorrWmid() { return new byte[]{168, 67, 111, 114, 114, 87, 109, 105, 100}; }
        private static System.ReadOnlySpan<byte> GetSpan_DepositSeller() { return new byte[]{173, 68, 101, 112, 111, 115, 105, 116, 83, 101, 108, 108, 101, 114}; }
        private static System.ReadOnlySpan<byte> GetSpan_DepositBuyer() { return new byte[]{172, 68, 101, 112, 111, 115, 105, 116, 66, 117, 121, 101, 114}; }
        private static System.ReadOnlySpan<byte> GetSpan_CurrencyId() { return new byte[]{170, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100}; }
        private static System.ReadOnlySpan<byte> GetSpan_IsBuyer() { return new byte[]{167, 73, 115, 66, 117, 121, 101, 114}; }
        private static System.ReadOnlySpan<byte> GetSpan_CorrNick() { return new byte[]{168, 67, 111, 114, 114, 78, 105, 99, 107}; }
        private static System.ReadOnlySpan<byte> GetSpan_EscrowUrl() { return new byte[]{169, 69, 115, 99, 114, 111, 119, 85, 114, 108}; }
        private static System.ReadOnlySpan<byte> GetSpan_SellerState() { return new byte[]{171, 83, 101, 108, 108, 101, 114, 83, 116, 97, 116, 101}; }
        private static System.ReadOnlySpan<byte> GetSpan_BuyerState() { return new byte[]{170, 66, 117, 121, 101, 114, 83, 116, 97, 116, 101}; }
        private static System.ReadOnlySpan<byte> GetSpan_StatusString() { return new byte[]{172, 83, 116, 97, 116, 117, 115, 83, 116, 114, 105, 110, 103}; }
        private static System.ReadOnlySpan<byte> GetSpan_DurationString() { return new byte[]{174, 68, 117, 114, 97, 116, 105, 111, 110, 83, 116, 114, 105, 110, 103}; }
        private static System.ReadOnlySpan<byte> GetSpan_DepositToSeller() { return new byte[]{175, 68, 101, 112, 111, 115, 105, 116, 84, 111, 83, 101, 108, 108, 101, 114}; }
        private static System.ReadOnlySpan<byte> GetSpan_AmountCurrencyId() { return new byte[]{176, 65, 109, 111, 117, 110, 116, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100}; }
        private static System.ReadOnlySpan<byte> GetSpan_Comiss() { return new byte[]{166, 67, 111, 109, 105, 115, 115}; }
        private static System.ReadOnlySpan<byte> GetSpan_Modified() { return new byte[]{168, 77, 111, 100, 105, 102, 105, 101, 100}; }
        private static System.ReadOnlySpan<byte> GetSpan_DurationToDeal() { return new byte[]{174, 68, 117, 114, 97, 116, 105, 111, 110, 84, 111, 68, 101, 97, 108}; }
        private static System.ReadOnlySpan<byte> GetSpan_Versions() { return new byte[]{168, 86, 101, 114, 115, 105, 111, 110, 115}; }
        private static System.ReadOnlySpan<byte> GetSpan_VersionId() { return new byte[]{169, 86, 101, 114, 115, 105, 111, 110, 73, 100}; }
        private static System.ReadOnlySpan<byte> GetSpan_CanCancel() { return new byte[]{169, 67, 97, 110, 67, 97, 110, 99, 101, 108}; }
        private static System.ReadOnlySpan<byte> GetSpan_CanAccept() { return new byte[]{169, 67, 97, 110, 65, 99, 99, 101, 112, 116}; }

        /// <summary>
        /// A null model becomes a single nil. Otherwise the method writes a map whose header count
        /// must equal the number of key/value pairs that follow, because a reader uses that count
        /// to find where the map ends.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // 27 is the number of pairs written below. Adding or removing a property without
            // changing this count leaves every later value in the stream misread.
            writer.WriteMapHeader(27);
            writer.WriteRaw(GetSpan_Status());
            // GetFormatterWithVerify throws when the resolver has no formatter for the type, so
            // the options passed in must resolve both enums, DateTime, string, decimal and the
            // list type.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract.StatusEnum>().Serialize(ref writer, value.Status, options);
            writer.WriteRaw(GetSpan_State());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract.StateEnum>().Serialize(ref writer, value.State, options);
            writer.WriteRaw(GetSpan_Id());
            // Int and bool properties bypass the resolver; the writer picks the shortest
            // MessagePack encoding for each value.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_CreationDate());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.CreationDate, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Duration());
            writer.Write(value.Duration);
            writer.WriteRaw(GetSpan_CorrWmid());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.CorrWmid, options);
            writer.WriteRaw(GetSpan_DepositSeller());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DepositSeller, options);
            writer.WriteRaw(GetSpan_DepositBuyer());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DepositBuyer, options);
            writer.WriteRaw(GetSpan_CurrencyId());
            writer.Write(value.CurrencyId);
            writer.WriteRaw(GetSpan_IsBuyer());
            writer.Write(value.IsBuyer);
            writer.WriteRaw(GetSpan_CorrNick());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.CorrNick, options);
            writer.WriteRaw(GetSpan_EscrowUrl());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.EscrowUrl, options);
            writer.WriteRaw(GetSpan_SellerState());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.SellerState, options);
            writer.WriteRaw(GetSpan_BuyerState());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.BuyerState, options);
            writer.WriteRaw(GetSpan_StatusString());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.StatusString, options);
            writer.WriteRaw(GetSpan_DurationString());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.DurationString, options);
            writer.WriteRaw(GetSpan_DepositToSeller());
            writer.Write(value.DepositToSeller);
            writer.WriteRaw(GetSpan_AmountCurrencyId());
            writer.Write(value.AmountCurrencyId);
            writer.WriteRaw(GetSpan_Comiss());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comiss, options);
            writer.WriteRaw(GetSpan_Modified());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Modified, options);
            writer.WriteRaw(GetSpan_DurationToDeal());
            writer.Write(value.DurationToDeal);
            writer.WriteRaw(GetSpan_Versions());
            // The list's elements are int?, so a null entry in it is written as an element of its
            // own rather than dropped.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.Nullable<int>>>().Serialize(ref writer, value.Versions, options);
            writer.WriteRaw(GetSpan_VersionId());
            writer.Write(value.VersionId);
            writer.WriteRaw(GetSpan_CanCancel());
            writer.Write(value.CanCancel);
            writer.WriteRaw(GetSpan_CanAccept());
            writer.Write(value.CanAccept);
        }

        /// <summary>
        /// The result depends on which keys appear in the map, not on their position or on how many
        /// entries there are.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil value returns null before the depth step, so this path needs no matching Depth
            // decrement.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the limit set in the
            // options' security settings. The Depth-- before the return brings it back down, so
            // formatters for later values see the right level.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // length is the entry count the stream claims, not 27. A map with fewer entries leaves
            // some locals at their defaults, and extra entries end up in the skip path.
            var length = reader.ReadMapHeader();
            // Each property starts at its type's default, so a missing key yields 0, false, null
            // or default(DateTime) in the built object.
            var __Status__ = default(global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract.StatusEnum);
            var __State__ = default(global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract.StateEnum);
            var __Id__ = default(int);
            var __CreationDate__ = default(global::System.DateTime);
            var __Description__ = default(global::System.String);
            var __Amount__ = default(decimal);
            var __Duration__ = default(int);
            var __CorrWmid__ = default(global::System.String);
            var __DepositSeller__ = default(decimal);
            var __DepositBuyer__ = default(decimal);
            var __CurrencyId__ = default(int);
            var __IsBuyer__ = default(bool);
            var __CorrNick__ = default(global::System.String);
            var __EscrowUrl__ = default(global::System.String);
            var __SellerState__ = default(global::System.String);
            var __BuyerState__ = default(global::System.String);
            var __StatusString__ = default(global::System.String);
            var __DurationString__ = default(global::System.String);
            var __DepositToSeller__ = default(bool);
            var __AmountCurrencyId__ = default(int);
            var __Comiss__ = default(decimal);
            var __Modified__ = default(global::System.DateTime);
            var __DurationToDeal__ = default(int);
            var __Versions__ = default(global::System.Collections.Generic.List<global::System.Nullable<int>>);
            var __VersionId__ = default(int);
            var __CanCancel__ = default(bool);
            var __CanAccept__ = default(bool);

            // A key that appears twice is assigned twice, so the later value wins.
            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan returns only the key's payload bytes, without the string header.
                // Its length is therefore the key name's byte length, which the switch below uses
                // as the first test.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // FAIL is the shared exit for any key that does not match. Skip consumes the
                    // whole value that follows, including any nested map or array, so the next
                    // loop pass starts on a key.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        // GetKey reads up to the first eight bytes of the span as one unsigned
                        // number and advances the span past them. A key of eight bytes or fewer is
                        // therefore identified by a single case value.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 25673UL:
                                __Id__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435744240723UL:
                                // Enum values are read back through the same resolver formatter
                                // used to write them, so both sides must share one resolver setup.
                                __State__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract.StateEnum>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 126948300911699UL:
                                __Status__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract.StatusEnum>().Deserialize(ref reader, options);
                                continue;
                            case 126939527212867UL:
                                __Comiss__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 128017765461313UL:
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 32199719677752137UL:
                                __IsBuyer__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7234304265016340301UL:
                                // DateTime values use the resolver's DateTime formatter both ways;
                                // a key absent from the map leaves default(DateTime), not the
                                // current time.
                                __Modified__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 7235434498697097027UL:
                                __CorrWmid__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 7738144370401111875UL:
                                __CorrNick__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 7957695015158969668UL:
                                __Duration__ = reader.ReadInt32();
                                continue;
                            case 8317708060499010902UL:
                                // If the Versions key is absent, the list stays null rather than
                                // empty.
                                __Versions__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.Nullable<int>>>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 5291289110906037590UL:
                                // A nine-byte key leaves one byte after GetKey takes the first
                                // eight. That byte is compared on its own here, so a key that
                                // matches the first word but has a different last byte still falls
                                // to FAIL.
                                switch (stringKey[0])
                                {
                                    default:
                                        goto FAIL;
                                    case 100:
                                        __VersionId__ = reader.ReadInt32();
                                        continue;
                                }

                            case 7305804384547266883UL:
                                switch (stringKey[0])
                                {
                                    default:
                                        goto FAIL;
                                    case 108:
                                        __CanCancel__ = reader.ReadBoolean();
                                        continue;
                                }

                            case 8098988782846370115UL:
                                switch (stringKey[0])
                                {
                                    default:
                                        goto FAIL;
                                    case 116:
                                        __CanAccept__ = reader.ReadBoolean();
                                        continue;
                                }

                            case 8238622413888385861UL:
                                switch (stringKey[0])
                                {
                                    default:
                                        goto FAIL;
                                    case 108:
                                        __EscrowUrl__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                        continue;
                                }

                            default:
                                goto FAIL;
                        }

                    case 10:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7022329469771281730UL:
                                // Keys of ten to sixteen bytes need a second GetKey call for the
                                // bytes left after the first eight, so both words must match
                                // before the value is read.
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    default:
                                        goto FAIL;
                                    case 25972UL:
                                        __BuyerState__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                        continue;
                                }

                            case 8746956283274491203UL:
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    default:
                                        goto FAIL;
                                    case 25673UL:
                                        __CurrencyId__ = reader.ReadInt32();
                                        continue;
                                }

                            default:
                                goto FAIL;
                        }

                    case 11:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8382169111402931539UL:
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    default:
                                        goto FAIL;
                                    case 6648929UL:
                                        __SellerState__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                        continue;
                                }

                            case 8390322045806929220UL:
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    default:
                                        goto FAIL;
                                    case 7237481UL:
                                        __Description__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                        continue;
                                }

                            default:
                                goto FAIL;
                        }

                    case 12:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 4788568248313472324UL:
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    default:
                                        goto FAIL;
                                    case 1919252853UL:
                                        // The value is read only when both words match; a
                                        // twelve-byte key that matches the first word alone is
                                        // skipped.
                                        __DepositBuyer__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                        continue;
                                }

                            case 7957695015158116931UL:
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    default:
                                        goto FAIL;
                                    case 1702125892UL:
                                        __CreationDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                        continue;
                                }

                            case 8382170279767536723UL:
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    default:
                                        goto FAIL;
                                    case 1735289202UL:
                                        __StatusString__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                        continue;
                                }

                            default:
                                goto FAIL;
                        }

                    case 13:
                        // Only one known key has this length, so the word switch is skipped. The
                        // whole key is compared against its encoded name with the header byte
                        // removed by Slice(1).
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DepositSeller().Slice(1)))
                            goto FAIL;

                        __DepositSeller__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;

                    case 14:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // This first-word value is the same one matched by Duration at length
                            // 8, so both fourteen-byte keys start with those eight bytes. The
                            // remaining six bytes decide between them.
                            case 7957695015158969668UL:
                                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                {
                                    default:
                                        goto FAIL;
                                    case 113723913172051UL:
                                        __DurationString__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                        continue;
                                    case 119165566611284UL:
                                        __DurationToDeal__ = reader.ReadInt32();
                                        continue;
                                }

                            default:
                                goto FAIL;
                        }

                    case 15:
                        // Fifteen- and sixteen-byte keys are each unique to one property, so both
                        // use a full byte comparison in the same way as the length-13 case.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DepositToSeller().Slice(1)))
                            goto FAIL;

                        __DepositToSeller__ = reader.ReadBoolean();
                        continue;

                    case 16:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_AmountCurrencyId().Slice(1)))
                            goto FAIL;

                        __AmountCurrencyId__ = reader.ReadInt32();
                        continue;

                }
            }

            // Values are passed by constructor parameter position, and that order differs from the
            // wire order: Id is first and Status and State are tenth and eleventh. Reordering or
            // adding constructor parameters requires editing this call to match.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsEscrowContract(__Id__, __CreationDate__, __Description__, __Amount__, __Duration__, __CorrWmid__, __DepositSeller__, __DepositBuyer__, __CurrencyId__, __Status__, __State__, __IsBuyer__, __CorrNick__, __EscrowUrl__, __SellerState__, __BuyerState__, __StatusString__, __DurationString__, __DepositToSeller__, __AmountCurrencyId__, __Comiss__, __Modified__, __DurationToDeal__, __Versions__, __VersionId__, __CanCancel__, __CanAccept__);
            // Undoes the DepthStep above before the object is handed back.
            reader.Depth--;
            return ____result;
        }
    }

}
