/*
 * Converts the pseudo purse type model to and from a MessagePack map of eleven name-keyed entries.
 * Serialize writes a fixed sequence of raw key spans, each followed by its value: the two integer
 * ids are written directly, and strings, the feature enum, the nested commission object and the
 * two string lists go through formatters from the options' resolver. Deserialize starts every
 * property at its default, fills the properties whose keys appear in any order, skips unknown
 * keys, and then calls the model's constructor with all eleven values. Because key matching is
 * length-first, keys of the same length share one case and are told apart by GetKey values or a
 * byte comparison.
 */
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPursesPseudoPurseTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType>
    {
        /// <summary>
        /// Each span is a one-byte string header plus the key bytes; Serialize emits it raw, and
        /// Deserialize compares against Slice(1) so only the key bytes count.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_SupportedFeatures() { return new byte[1 + 17] { 177, 83, 117, 112, 112, 111, 114, 116, 101, 100, 70, 101, 97, 116, 117, 114, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[1 + 8] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_WmTypeId() { return new byte[1 + 8] { 168, 87, 109, 84, 121, 112, 101, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[1 + 4] { 164, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CreateType() { return new byte[1 + 10] { 170, 67, 114, 101, 97, 116, 101, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Comission() { return new byte[1 + 9] { 169, 67, 111, 109, 105, 115, 115, 105, 111, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PhonePrefixes() { return new byte[1 + 13] { 173, 80, 104, 111, 110, 101, 80, 114, 101, 102, 105, 120, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PursePrefixes() { return new byte[1 + 13] { 173, 80, 117, 114, 115, 101, 80, 114, 101, 102, 105, 120, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_SystemId() { return new byte[1 + 8] { 168, 83, 121, 115, 116, 101, 109, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_AgreementUrl() { return new byte[1 + 12] { 172, 65, 103, 114, 101, 101, 109, 101, 110, 116, 85, 114, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[1 + 11] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header promises eleven entries, exactly the number of key/value pairs written
            // below; the two must change together.
            writer.WriteMapHeader(11);
            writer.WriteRaw(GetSpan_SupportedFeatures());
            // The enum goes through the resolver's formatter, so its wire form depends on the
            // configured resolver.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType.SupportedFeaturesEnum>().Serialize(ref writer, value.SupportedFeatures, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_WmTypeId());
            // WmTypeId and SystemId are written as plain integers and read back with ReadInt32.
            writer.Write(value.WmTypeId);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_CreateType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CreateType, options);
            writer.WriteRaw(GetSpan_Comission());
            // The nested commission object uses its own formatter from the resolver, which also
            // decides how a null commission is written.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseComission>().Serialize(ref writer, value.Comission, options);
            writer.WriteRaw(GetSpan_PhonePrefixes());
            // Both prefix lists use the resolver's List<string> formatter, so null lists and empty
            // lists are handled there.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.PhonePrefixes, options);
            writer.WriteRaw(GetSpan_PursePrefixes());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.PursePrefixes, options);
            writer.WriteRaw(GetSpan_SystemId());
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_AgreementUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AgreementUrl, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the nesting depth under the options' security limit; reader.Depth--
            // at the end restores it, and nested formatters such as the commission one step it
            // further.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __SupportedFeatures__ = default(global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType.SupportedFeaturesEnum);
            var __Currency__ = default(string);
            // A missing WmTypeId or SystemId stays 0, a missing enum stays at its default value,
            // and missing reference values stay null.
            var __WmTypeId__ = default(int);
            var __Name__ = default(string);
            var __CreateType__ = default(string);
            var __Comission__ = default(global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseComission);
            var __PhonePrefixes__ = default(global::System.Collections.Generic.List<string>);
            var __PursePrefixes__ = default(global::System.Collections.Generic.List<string>);
            var __SystemId__ = default(int);
            var __AgreementUrl__ = default(string);
            var __Description__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unrecognised keys, and keys whose length matches but whose content does not,
                    // come here; Skip discards the value so the next key is read at the right
                    // position.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 17:
                        // Keys longer than eight bytes are checked byte for byte against the
                        // stored span without its header.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SupportedFeatures().Slice(1))) goto FAIL;

                        __SupportedFeatures__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType.SupportedFeaturesEnum>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // An eight-byte key fits wholly into the one ulong from GetKey, so a
                        // single switch separates the three eight-byte keys with no further check.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7226418610838990167UL: // WmTypeId:
                                __WmTypeId__ = reader.ReadInt32();
                                continue;
                            case 7226427359605520723UL: // SystemId:
                                __SystemId__ = reader.ReadInt32();
                                continue;
                            case 8746956283274491203UL: // Currency:
                                __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                    case 4:
                        // A four-byte key also fits in one GetKey value, so one comparison matches
                        // the whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) goto FAIL;


                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CreateType().Slice(1))) goto FAIL;

                        __CreateType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Comission().Slice(1))) goto FAIL;

                        __Comission__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseComission>().Deserialize(ref reader, options);
                        continue;
                    case 13:
                        // A thirteen-byte key takes two GetKey calls: the first consumes eight
                        // bytes and selects the candidate, and the second checks the remaining
                        // five. Both cases compare that tail against the same value, so these two
                        // keys differ only within their first eight bytes.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7309993541750450256UL: // PhonePrefixes:
                                // This second call reads what the first left behind; a mismatch in
                                // the last five bytes still sends the key to FAIL.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495623629158UL) goto FAIL;


                                __PhonePrefixes__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                                continue;
                            case 7309993541834536272UL: // PursePrefixes:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495623629158UL) goto FAIL;


                                __PursePrefixes__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                                continue;
                        }

                    case 12:
                        // Twelve- and eleven-byte keys each have a single candidate, confirmed
                        // byte for byte.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AgreementUrl().Slice(1))) goto FAIL;

                        __AgreementUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Description().Slice(1))) goto FAIL;

                        __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The constructor takes positional arguments, so this order must match its parameter
            // list, not the order of the map on the wire.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType(__SupportedFeatures__, __Currency__, __WmTypeId__, __Name__, __CreateType__, __Comission__, __PhonePrefixes__, __PursePrefixes__, __SystemId__, __AgreementUrl__, __Description__);
            reader.Depth--;
            return ____result;
        }
    }
}
