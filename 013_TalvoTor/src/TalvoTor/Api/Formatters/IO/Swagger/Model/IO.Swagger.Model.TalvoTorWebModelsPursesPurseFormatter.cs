/*
 * Converts the purse model to and from a MessagePack map of thirteen name-keyed entries. Serialize
 * writes each raw key span and then its value: Id and the three flags are written directly, while
 * the enum, decimals, strings and DateBegin go through the resolver's formatters. Deserialize
 * starts every property at its default, fills the properties whose keys appear in any order, skips
 * unknown keys, and then builds the model through its constructor. Keys that share a length are
 * told apart by GetKey values, followed by a check on any remaining bytes.
 */
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPursesPurseFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPursesPurse>
    {
        /// <summary>
        /// Each span is a one-byte string header followed by the key bytes; the array size 1 + n
        /// reflects this, and Deserialize compares only Slice(1).
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[1 + 4] { 164, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[1 + 2] { 162, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[1 + 6] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Notes() { return new byte[1 + 5] { 165, 78, 111, 116, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PurseName() { return new byte[1 + 9] { 169, 80, 117, 114, 115, 101, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DateBegin() { return new byte[1 + 9] { 169, 68, 97, 116, 101, 66, 101, 103, 105, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[1 + 8] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MaxSendAmount() { return new byte[1 + 13] { 173, 77, 97, 120, 83, 101, 110, 100, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MinSendAmount() { return new byte[1 + 13] { 173, 77, 105, 110, 83, 101, 110, 100, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_WmzAmount() { return new byte[1 + 9] { 169, 87, 109, 122, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CanHaveTopupAddress() { return new byte[1 + 19] { 179, 67, 97, 110, 72, 97, 118, 101, 84, 111, 112, 117, 112, 65, 100, 100, 114, 101, 115, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CanCryptoWithdraw() { return new byte[1 + 17] { 177, 67, 97, 110, 67, 114, 121, 112, 116, 111, 87, 105, 116, 104, 100, 114, 97, 119 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CanDelete() { return new byte[1 + 9] { 169, 67, 97, 110, 68, 101, 108, 101, 116, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPursesPurse value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header announces thirteen entries, matching the thirteen key/value pairs written
            // below; the two must stay in step.
            writer.WriteMapHeader(13);
            writer.WriteRaw(GetSpan_Type());
            // Type uses the resolver's enum formatter, so its wire form depends on the configured
            // resolver.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPurse.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Id());
            // Id is written as a plain integer and read back with ReadInt32.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Amount());
            // Amount and the other decimal fields go through the resolver's decimal formatter, so
            // their encoding depends on the resolver rather than on this class.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Notes());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
            writer.WriteRaw(GetSpan_PurseName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PurseName, options);
            writer.WriteRaw(GetSpan_DateBegin());
            // DateBegin also relies on the resolver's DateTime formatter for its encoding.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.DateBegin, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_MaxSendAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxSendAmount, options);
            writer.WriteRaw(GetSpan_MinSendAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinSendAmount, options);
            writer.WriteRaw(GetSpan_WmzAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.WmzAmount, options);
            writer.WriteRaw(GetSpan_CanHaveTopupAddress());
            // The three capability flags are written as MessagePack booleans and read back with
            // ReadBoolean.
            writer.Write(value.CanHaveTopupAddress);
            writer.WriteRaw(GetSpan_CanCryptoWithdraw());
            writer.Write(value.CanCryptoWithdraw);
            writer.WriteRaw(GetSpan_CanDelete());
            writer.Write(value.CanDelete);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPursesPurse Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep increments the nesting depth under the security limit from the options;
            // reader.Depth-- before the return restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsPursesPurse.TypeEnum);
            var __Id__ = default(int);
            var __Amount__ = default(decimal);
            var __Notes__ = default(string);
            var __PurseName__ = default(string);
            // Missing keys leave defaults: 0 for Id, zero decimals, false flags, a default
            // DateTime, and null strings.
            var __DateBegin__ = default(global::System.DateTime);
            var __Currency__ = default(string);
            var __MaxSendAmount__ = default(decimal);
            var __MinSendAmount__ = default(decimal);
            var __WmzAmount__ = default(decimal);
            var __CanHaveTopupAddress__ = default(bool);
            var __CanCryptoWithdraw__ = default(bool);
            var __CanDelete__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unknown keys and near-miss keys of a matching length are dropped here, and
                    // Skip discards their values to keep the reader aligned.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // Keys of two to eight bytes fit in a single GetKey value, so one integer
                        // comparison confirms the whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701869908UL) goto FAIL;


                        __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPurse.TypeEnum>().Deserialize(ref reader, options);
                        continue;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;


                        __Id__ = reader.ReadInt32();
                        continue;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) goto FAIL;


                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495623368526UL) goto FAIL;


                        __Notes__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        // Nine-byte keys: GetKey consumes the first eight bytes and selects the
                        // candidate, leaving a one-byte span, so stringKey[0] below is the ninth
                        // byte. PurseName and CanDelete test the same last byte and differ only in
                        // the first eight.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7595150632428003652UL: // DateBegin:
                                // A match on the first eight bytes alone is not enough; a wrong
                                // final byte still routes the key to FAIL.
                                if (stringKey[0] != 110) goto FAIL;

                                __DateBegin__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 7881667020510623056UL: // PurseName:
                                if (stringKey[0] != 101) goto FAIL;

                                __PurseName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7959390431487880535UL: // WmzAmount:
                                if (stringKey[0] != 116) goto FAIL;

                                __WmzAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8387229063242998083UL: // CanDelete:
                                if (stringKey[0] != 101) goto FAIL;

                                __CanDelete__ = reader.ReadBoolean();
                                continue;
                        }

                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8746956283274491203UL) goto FAIL;


                        __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 13:
                        // Thirteen-byte keys take two GetKey calls: the first reads eight bytes to
                        // pick MaxSendAmount or MinSendAmount, and the second checks the shared
                        // five-byte tail.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 4712012491607531853UL: // MaxSendAmount:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 500069396333UL) goto FAIL;


                                __MaxSendAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 4712012491606878541UL: // MinSendAmount:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 500069396333UL) goto FAIL;


                                __MinSendAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                        }

                    case 19:
                        // The nineteen- and seventeen-byte keys each have only one candidate, so a
                        // single byte-for-byte comparison settles them.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CanHaveTopupAddress().Slice(1))) goto FAIL;

                        __CanHaveTopupAddress__ = reader.ReadBoolean();
                        continue;
                    case 17:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CanCryptoWithdraw().Slice(1))) goto FAIL;

                        __CanCryptoWithdraw__ = reader.ReadBoolean();
                        continue;
                }
            }

            // The arguments are positional and follow the constructor, not the serialization
            // order: Id comes first and Type sixth, so reordering here or in the constructor must
            // be done together.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPursesPurse(__Id__, __Amount__, __Notes__, __PurseName__, __DateBegin__, __Type__, __Currency__, __MaxSendAmount__, __MinSendAmount__, __WmzAmount__, __CanHaveTopupAddress__, __CanCryptoWithdraw__, __CanDelete__);
            reader.Depth--;
            return ____result;
        }
    }
}
