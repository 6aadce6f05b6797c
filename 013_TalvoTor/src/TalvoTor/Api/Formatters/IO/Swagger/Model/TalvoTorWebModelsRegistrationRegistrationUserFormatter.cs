/*
 * Maps a registered-user record to and from a MessagePack map of eight named entries: three enum
 * values, two strings, two ints and a nullable date. Serialize writes them in a fixed order, using
 * the resolver for the enums, strings and date and writing the two ints directly on the writer.
 * Deserialize reads entries in any order, dispatches first on key length and then on key content,
 * and skips unknown entries. It finally calls the constructor, whose argument order differs from
 * the map order, so each local must go to its own parameter, and keys that never appear leave
 * their type's default.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsRegistrationRegistrationUserFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser>
    {
        /// <summary>
        /// Every span is a full pre-encoded key for WriteRaw; the longer keys are also matched on
        /// read against the span without its first byte.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_CreditLevel() { return new byte[] { 171, 67, 114, 101, 100, 105, 116, 76, 101, 118, 101, 108 }; }
        static ReadOnlySpan<byte> GetSpan_Passport() { return new byte[] { 168, 80, 97, 115, 115, 112, 111, 114, 116 }; }
        static ReadOnlySpan<byte> GetSpan_KeeperType() { return new byte[] { 170, 75, 101, 101, 112, 101, 114, 84, 121, 112, 101 }; }
        static ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[] { 164, 87, 109, 105, 100 }; }
        static ReadOnlySpan<byte> GetSpan_Nick() { return new byte[] { 164, 78, 105, 99, 107 }; }
        static ReadOnlySpan<byte> GetSpan_BL() { return new byte[] { 162, 66, 76 }; }
        static ReadOnlySpan<byte> GetSpan_TL() { return new byte[] { 162, 84, 76 }; }
        static ReadOnlySpan<byte> GetSpan_LastActivityDate() { return new byte[] { 176, 76, 97, 115, 116, 65, 99, 116, 105, 118, 105, 116, 121, 68, 97, 116, 101 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            var formatterResolver = options.Resolver;
            // Eight matches the eight key/value pairs that follow; a different count would make
            // readers misparse the map.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_CreditLevel());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.CreditLevelEnum>().Serialize(ref writer, value.CreditLevel, options);
            writer.WriteRaw(GetSpan_Passport());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.PassportEnum>().Serialize(ref writer, value.Passport, options);
            writer.WriteRaw(GetSpan_KeeperType());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.KeeperTypeEnum>().Serialize(ref writer, value.KeeperType, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Nick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nick, options);
            writer.WriteRaw(GetSpan_BL());
            // BL and TL are written as plain integers without a formatter lookup, and are read
            // back with ReadInt32.
            writer.Write(value.BL);
            writer.WriteRaw(GetSpan_TL());
            writer.Write(value.TL);
            writer.WriteRaw(GetSpan_LastActivityDate());
            // LastActivityDate goes through the formatter for a nullable DateTime, so a missing
            // date is written as nil rather than as a default date.
            formatterResolver.GetFormatterWithVerify<System.Nullable<System.DateTime>>().Serialize(ref writer, value.LastActivityDate, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) { return null; }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __CreditLevel__ = default(global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.CreditLevelEnum);
            var __Passport__ = default(global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.PassportEnum);
            var __KeeperType__ = default(global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.KeeperTypeEnum);
            var __Wmid__ = default(string);
            var __Nick__ = default(string);
            var __BL__ = default(int);
            var __TL__ = default(int);
            var __LastActivityDate__ = default(System.Nullable<System.DateTime>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Keys of length 11, 10 and 16 are each unique in this type, so one byte-wise
                    // comparison against the stored key decides; a mismatch breaks out to
                    // reader.Skip.
                    case 11:
                        if (!stringKey.SequenceEqual(GetSpan_CreditLevel().Slice(1))) { break; }
                        __CreditLevel__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.CreditLevelEnum>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // The eight-byte key fits in one GetKey value, so a single integer
                        // comparison replaces the byte comparison.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8390891584508617040UL) { break; }

                        __Passport__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.PassportEnum>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        if (!stringKey.SequenceEqual(GetSpan_KeeperType().Slice(1))) { break; }
                        __KeeperType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser.KeeperTypeEnum>().Deserialize(ref reader, options);
                        continue;
                    // Two keys share length four, so the GetKey value picks between them; any
                    // other four-byte key reaches the break and is skipped.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1801677134UL:
                                __Nick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    // The two two-byte keys are likewise told apart by their GetKey value. Each
                    // reads a 32-bit integer straight from the reader, which throws if the stored
                    // number does not fit.
                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 19540UL:
                                __TL__ = reader.ReadInt32();
                                continue;
                            case 19522UL:
                                __BL__ = reader.ReadInt32();
                                continue;
                        }
                        break;
                    case 16:
                        if (!stringKey.SequenceEqual(GetSpan_LastActivityDate().Slice(1))) { break; }
                        __LastActivityDate__ = formatterResolver.GetFormatterWithVerify<System.Nullable<System.DateTime>>().Deserialize(ref reader, options);
                        continue;
                }

                // This is reached only when no case consumed the value; skipping it keeps the
                // reader positioned at the next key.
                reader.Skip();
            }

            // Arguments follow the constructor's parameter order, not the map order: for example
            // Wmid, written fourth, is passed first.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser(__Wmid__, __Nick__, __BL__, __TL__, __CreditLevel__, __LastActivityDate__, __Passport__, __KeeperType__);
            reader.Depth--;
            return ____result;
        }
    }
}
