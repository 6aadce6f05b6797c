/*
 * Converts a TalvoTorWebModelsUsersUser to and from a MessagePack map keyed by property-name
 * strings. Serialize writes all 19 fields in a fixed order. Deserialize reads them back in
 * whatever order they arrive. Each key is written as a pre-encoded byte span from a GetSpan_
 * helper, followed by its value. Enum, string and date values go through the resolver's
 * formatters, while the two Int32 fields go straight to the writer. Deserialize matches each
 * incoming key first on its byte length, then on numbers built from its bytes or on a direct byte
 * comparison, skips unknown keys and only then calls the model's constructor.
 */
using MessagePack;
using System;
using System.Buffers;
using IO.Swagger.Model;

#pragma warning disable 219
#pragma warning disable 162

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Keeps no instance state: everything a call needs comes from the writer or reader and the
    /// options passed in, so the resolver can hand out one instance for every
    /// TalvoTorWebModelsUsersUser value.
    /// </summary>
    public sealed class TalvoTorWebModelsUsersUserFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsUsersUser>
    {

        /// <summary>
        /// Each GetSpan_ helper returns one map key already encoded as a complete MessagePack
        /// string: a header byte followed by the name's bytes. Serialize can therefore emit it with
        /// WriteRaw, and Deserialize can compare against Slice(1). The array length is the name
        /// length plus one, so the 11-byte CreditLevel key takes 12 bytes. Renaming a key means
        /// changing its bytes, its header and the matching case in Deserialize together.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_CreditLevel() { return new byte[12] { 171, 67, 114, 101, 100, 105, 116, 76, 101, 118, 101, 108 }; }
        private static System.ReadOnlySpan<byte> GetSpan_CreditState() { return new byte[12] { 171, 67, 114, 101, 100, 105, 116, 83, 116, 97, 116, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Nick() { return new byte[5] { 164, 78, 105, 99, 107 }; }
        private static System.ReadOnlySpan<byte> GetSpan_BL() { return new byte[3] { 162, 66, 76 }; }
        private static System.ReadOnlySpan<byte> GetSpan_TL() { return new byte[3] { 162, 84, 76 }; }
        private static System.ReadOnlySpan<byte> GetSpan_LastName() { return new byte[9] { 168, 76, 97, 115, 116, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_FirstName() { return new byte[10] { 169, 70, 105, 114, 115, 116, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Country() { return new byte[8] { 167, 67, 111, 117, 110, 116, 114, 121 }; }
        private static System.ReadOnlySpan<byte> GetSpan_City() { return new byte[5] { 164, 67, 105, 116, 121 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Address() { return new byte[8] { 167, 65, 100, 100, 114, 101, 115, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Company() { return new byte[8] { 167, 67, 111, 109, 112, 97, 110, 121 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Phone() { return new byte[6] { 165, 80, 104, 111, 110, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Fax() { return new byte[4] { 163, 70, 97, 120 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Email() { return new byte[6] { 165, 69, 109, 97, 105, 108 }; }
        private static System.ReadOnlySpan<byte> GetSpan_WebSite() { return new byte[8] { 167, 87, 101, 98, 83, 105, 116, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Etc() { return new byte[4] { 163, 69, 116, 99 }; }
        private static System.ReadOnlySpan<byte> GetSpan_RegistrationDate() { return new byte[17] { 176, 82, 101, 103, 105, 115, 116, 114, 97, 116, 105, 111, 110, 68, 97, 116, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_LastActivityDate() { return new byte[17] { 176, 76, 97, 115, 116, 65, 99, 116, 105, 118, 105, 116, 121, 68, 97, 116, 101 }; }



        /// <summary>
        /// Writes nil for a null model, otherwise a map of 19 key/value pairs whose order is fixed
        /// by the statements below.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsUsersUser value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver is fetched once and reused for every typed formatter lookup in this
            // call.
            var formatterResolver = options.Resolver;
            // The header count must equal the number of key/value pairs written below, 19 here.
            // Adding or removing a property without changing it makes any reader misparse
            // everything after this map.
            writer.WriteMapHeader(19);
            writer.WriteRaw(GetSpan_CreditLevel());
            // The two enum properties go through whatever enum formatter the resolver supplies, so
            // their wire form is decided there and not in this class.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsUsersUser.CreditLevelEnum>().Serialize(ref writer, value.CreditLevel, options);
            writer.WriteRaw(GetSpan_CreditState());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsUsersUser.CreditStateEnum>().Serialize(ref writer, value.CreditState, options);
            writer.WriteRaw(GetSpan_Wmid());
            // All string properties share the resolver's String formatter; Deserialize reads each
            // one back with the same formatter.
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Nick());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Nick, options);
            // BL and TL are Int32 values written straight to the writer, which picks the shortest
            // integer encoding. Deserialize reads them back with ReadInt32, so changing their type
            // needs both sides changed.
            writer.WriteRaw(GetSpan_BL());
            writer.Write(value.BL);
            writer.WriteRaw(GetSpan_TL());
            writer.Write(value.TL);
            writer.WriteRaw(GetSpan_LastName());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.LastName, options);
            writer.WriteRaw(GetSpan_FirstName());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.FirstName, options);
            writer.WriteRaw(GetSpan_Country());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Country, options);
            writer.WriteRaw(GetSpan_City());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.City, options);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_Company());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Company, options);
            writer.WriteRaw(GetSpan_Phone());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Phone, options);
            writer.WriteRaw(GetSpan_Fax());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Fax, options);
            writer.WriteRaw(GetSpan_Email());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Email, options);
            writer.WriteRaw(GetSpan_WebSite());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.WebSite, options);
            writer.WriteRaw(GetSpan_Etc());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Etc, options);
            writer.WriteRaw(GetSpan_RegistrationDate());
            // RegistrationDate uses the non-nullable DateTime formatter. LastActivityDate below
            // goes through the DateTime? formatter, which lets an absent value travel as nil.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.RegistrationDate, options);
            writer.WriteRaw(GetSpan_LastActivityDate());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Serialize(ref writer, value.LastActivityDate, options);
        }

        /// <summary>
        /// Returns null when the next token is nil. Otherwise it reads one map and builds a model
        /// even when keys are missing, repeated or unknown.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsUsersUser Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and checks it against the security limit
            // in options. The Depth-- before the return brings it back down.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop runs once per pair announced by this header, not once per known field, so
            // extra pairs are still consumed.
            var length = reader.ReadMapHeader();
            // Each local starts at its type's default: null for strings and LastActivityDate, zero
            // for BL and TL, the enums' default value and default DateTime. A key missing from the
            // input leaves its default in the constructed model.
            var __CreditLevel__ = default(global::IO.Swagger.Model.TalvoTorWebModelsUsersUser.CreditLevelEnum);
            var __CreditState__ = default(global::IO.Swagger.Model.TalvoTorWebModelsUsersUser.CreditStateEnum);
            var __Wmid__ = default(global::System.String);
            var __Nick__ = default(global::System.String);
            var __BL__ = default(global::System.Int32);
            var __TL__ = default(global::System.Int32);
            var __LastName__ = default(global::System.String);
            var __FirstName__ = default(global::System.String);
            var __Country__ = default(global::System.String);
            var __City__ = default(global::System.String);
            var __Address__ = default(global::System.String);
            var __Company__ = default(global::System.String);
            var __Phone__ = default(global::System.String);
            var __Fax__ = default(global::System.String);
            var __Email__ = default(global::System.String);
            var __WebSite__ = default(global::System.String);
            var __Etc__ = default(global::System.String);
            var __RegistrationDate__ = default(global::System.DateTime);
            var __LastActivityDate__ = default(global::System.DateTime?);

            
            // Keys can come in any order. If one repeats, the later value overwrites the earlier
            // one.
            for (int i = 0; i < length; i++)
            {
                // The key is taken as its raw UTF-8 bytes without building a string. Switching on
                // its length first means each lookup only compares against the few names of that
                // length.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 2:
                        // GetKey packs up to eight leading bytes of the span into a ulong and
                        // advances the span past them. Each case constant is that number for one
                        // property name of this length.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Both two-byte names are Int32 fields. ReadInt32 accepts any
                            // MessagePack integer that fits in 32 bits and fails otherwise.
                            case 19522UL:
                                __BL__ = reader.ReadInt32();
                                continue;
                            case 19540UL:
                                __TL__ = reader.ReadInt32();
                                continue;
                        }
                        break;
                    case 3:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 6517829UL:
                                __Etc__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 7889222UL:
                                __Fax__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 1801677134UL:
                                __Nick__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 2037672259UL:
                                __City__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435644491856UL:
                                __Phone__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 465624460613UL:
                                __Email__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 32496501869798465UL:
                                __Address__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 34179836959092547UL:
                                __Company__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 34184316576952131UL:
                                __Country__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 28556968367121751UL:
                                __WebSite__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    case 8:
                        // An 8-byte key fits in a single GetKey value, so one comparison
                        // identifies LastName.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7308604759881245004UL)
                        {
                            __LastName__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 9:
                        // The one 9-byte name is matched by comparing bytes directly with
                        // FirstName's stored key after Slice(1) drops its header byte.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_FirstName().Slice(1)))
                        {
                            __FirstName__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 11:
                        // An 11-byte key takes two GetKey calls. The first consumes eight bytes
                        // and picks the candidate; the second reads the last three, which must
                        // also match or the entry falls through to Skip.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7299337092065489475UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7103862UL)
                                {
                                    __CreditLevel__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsUsersUser.CreditLevelEnum>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                            case 8382171327471383107UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6648929UL)
                                {
                                    __CreditState__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsUsersUser.CreditStateEnum>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                    case 16:
                        // Sixteen-byte keys are split into two eight-byte halves the same way, and
                        // both halves must match for RegistrationDate or LastActivityDate.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7021802808062469458UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7310575041667623284UL)
                                {
                                    __RegistrationDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                            case 7598807604058612044UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7310575041852500342UL)
                                {
                                    __LastActivityDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                }

                // Reached only when no case matched and continued the loop. Skip discards the
                // whole value, nested maps or arrays included, so the next pass starts at a key.
                reader.Skip();
            }

            // Arguments follow the constructor's parameter order, which differs from the key
            // order: CreditLevel is fifth and CreditState last. Any change to that constructor
            // must be mirrored here position by position.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsUsersUser(__Wmid__, __Nick__, __BL__, __TL__, __CreditLevel__, __LastName__, __FirstName__, __Country__, __City__, __Address__, __Company__, __Phone__, __Fax__, __Email__, __WebSite__, __Etc__, __RegistrationDate__, __LastActivityDate__, __CreditState__);
            // Undoes the DepthStep taken on entry, so following values are measured from the
            // caller's depth.
            reader.Depth--;
            return ____result;
        }

    }
    
    
    

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 162
