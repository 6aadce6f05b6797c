/*
 * Converts the contractor model to and from a MessagePack map whose keys are property-name
 * strings. Serialize writes a fixed 17-entry map. It emits each key as prebuilt raw bytes from the
 * GetSpan_ helpers, writes the int and bool members straight through the writer, and passes every
 * other member to a formatter taken from options.Resolver. Deserialize reads the map header and
 * then walks the entries, dispatching first on key length and then on key content. It stores each
 * recognised value in a local and skips the values of unknown keys. After the loop it hands all
 * seventeen locals to the model constructor, so a key missing from the input leaves that property
 * at its default.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;
using System.Collections.Generic;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayFrontendContractorModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayFrontendContractorModel>
    {
        /// <summary>
        /// Each GetSpan_ helper returns a complete encoded key: one leading header byte followed by
        /// the key bytes. Serialize writes the whole span with WriteRaw, while Deserialize compares
        /// only Slice(1) against the key it read. For example, GetSpan_PurchaseType is 13 bytes
        /// long, so Slice(1) is 12 bytes, which is the length matched by case 12 in Deserialize.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_PurchaseType() { return new byte[13] { 172, 80, 117, 114, 99, 104, 97, 115, 101, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PseudoPurseCurrencies() { return new byte[22] { 181, 80, 115, 101, 117, 100, 111, 80, 117, 114, 115, 101, 67, 117, 114, 114, 101, 110, 99, 105, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Categories() { return new byte[11] { 170, 67, 97, 116, 101, 103, 111, 114, 105, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CurrencyId() { return new byte[11] { 170, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_GeoData() { return new byte[8] { 167, 71, 101, 111, 68, 97, 116, 97 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PaymentMethods() { return new byte[15] { 174, 80, 97, 121, 109, 101, 110, 116, 77, 101, 116, 104, 111, 100, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PaymentScript() { return new byte[14] { 173, 80, 97, 121, 109, 101, 110, 116, 83, 99, 114, 105, 112, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Names() { return new byte[6] { 165, 78, 97, 109, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Html() { return new byte[5] { 164, 72, 116, 109, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Logo() { return new byte[5] { 164, 76, 111, 103, 111 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Rank() { return new byte[5] { 164, 82, 97, 110, 107 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ServiceName() { return new byte[12] { 171, 83, 101, 114, 118, 105, 99, 101, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Enabled() { return new byte[8] { 167, 69, 110, 97, 98, 108, 101, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Agreements() { return new byte[11] { 170, 65, 103, 114, 101, 101, 109, 101, 110, 116, 115 }; }

        /// <summary>
        /// A null value is written as nil, and Deserialize turns nil back into null. Adding or
        /// removing a property means changing the map count, the key/value pairs here, a GetSpan_
        /// helper, a case in Deserialize and the constructor call together.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayFrontendContractorModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

            
            // The resolver is fetched once and reused for every formatter lookup.
            // GetFormatterWithVerify fails if the resolver has no formatter for the requested
            // type, so each member type below needs one registered.
            var formatterResolver = options.Resolver;
            // The 17 must equal the number of key/value pairs written below; otherwise a reader
            // would read too few or too many entries and lose its place in the stream.
            writer.WriteMapHeader(17);
            writer.WriteRaw(GetSpan_PurchaseType());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayFrontendContractorModel.PurchaseTypeEnum>().Serialize(ref writer, value.PurchaseType, options);
            writer.WriteRaw(GetSpan_PseudoPurseCurrencies());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel>>().Serialize(ref writer, value.PseudoPurseCurrencies, options);
            writer.WriteRaw(GetSpan_Id());
            // Id, CurrencyId, Rank and Enabled are plain int or bool values, so they go directly
            // through writer.Write. The lists, strings, enum and nested model go through resolver
            // formatters instead.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Categories());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>>().Serialize(ref writer, value.Categories, options);
            writer.WriteRaw(GetSpan_CurrencyId());
            writer.Write(value.CurrencyId);
            writer.WriteRaw(GetSpan_GeoData());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayLocationModel>>().Serialize(ref writer, value.GeoData, options);
            writer.WriteRaw(GetSpan_PaymentMethods());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>>().Serialize(ref writer, value.PaymentMethods, options);
            writer.WriteRaw(GetSpan_PaymentScript());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentScriptModel>().Serialize(ref writer, value.PaymentScript, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_Names());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.String>>().Serialize(ref writer, value.Names, options);
            writer.WriteRaw(GetSpan_Html());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Html, options);
            writer.WriteRaw(GetSpan_Logo());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Logo, options);
            writer.WriteRaw(GetSpan_Rank());
            writer.Write(value.Rank);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_ServiceName());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.ServiceName, options);
            writer.WriteRaw(GetSpan_Enabled());
            writer.Write(value.Enabled);
            writer.WriteRaw(GetSpan_Agreements());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel>>().Serialize(ref writer, value.Agreements, options);
        }

        /// <summary>
        /// Reads any map whose keys may arrive in any order, with unknown keys ignored, and
        /// rebuilds the model through its constructor rather than through property setters.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayFrontendContractorModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
			// A nil token yields null and consumes no map, which mirrors the nil written by
			// Serialize for a null value.
			if (reader.TryReadNil()) return null;

            // DepthStep raises the reader's nesting depth and fails when the limit set in
            // options.Security is exceeded; the Depth-- before the return undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // length is the entry count found in the input, not the 17 written by Serialize, so
            // the loop handles payloads with fewer or extra keys.
            var length = reader.ReadMapHeader();

            // Every local starts at its type's default, so an absent key gives 0, false, null or
            // the enum's default value in the constructed object.
            TalvoTorWebModelsTelepayFrontendContractorModel.PurchaseTypeEnum __PurchaseType__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepayFrontendContractorModel.PurchaseTypeEnum);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel> __PseudoPurseCurrencies__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel>);
            global::System.Int32 __Id__ = default(global::System.Int32);
            global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>> __Categories__ = default(global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>);
            global::System.Int32 __CurrencyId__ = default(global::System.Int32);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayLocationModel> __GeoData__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayLocationModel>);
            global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>> __PaymentMethods__ = default(global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>);
            global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentScriptModel __PaymentScript__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentScriptModel);
            global::System.String __Currency__ = default;
            global::System.Collections.Generic.List<global::System.String> __Names__ = default(global::System.Collections.Generic.List<global::System.String>);
            global::System.String __Html__ = default(global::System.String);
            global::System.String __Logo__ = default(global::System.String);
            global::System.Int32 __Rank__ = default(global::System.Int32);
            global::System.String __Name__ = default(global::System.String);
            global::System.String __ServiceName__ = default(global::System.String);
            global::System.Boolean __Enabled__ = default(global::System.Boolean);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel> __Agreements__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel>);
            
            for (int i = 0; i < length; i++)
            {
                // The key is read as a span of raw UTF-8 bytes and is never turned into a string;
                // all matching below works on bytes.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Key length acts as a cheap first filter. Only keys that share a length still
                // need their content compared, and a length with no known key goes straight to the
                // default branch.
                switch (stringKey.Length)
                {
                    default:
                        
                // Every unknown or mismatched key jumps here. reader.Skip consumes the value that
                // belongs to that key, so the next iteration starts on a key; without it, the
                // value would be read as the next key.
                FAIL:
                        reader.Skip();
                        continue;
                    case 12:
                        // Keys longer than eight bytes are checked byte by byte with SequenceEqual
                        // against the helper's span minus its header byte.
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PurchaseType().Slice(1))) goto FAIL;
                        __PurchaseType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayFrontendContractorModel.PurchaseTypeEnum>().Deserialize(ref reader, options);
                        continue;
                    case 21:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PseudoPurseCurrencies().Slice(1))) goto FAIL;
                        __PseudoPurseCurrencies__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel>>().Deserialize(ref reader, options);
                        continue;
                    case 2:
                        // AutomataKeyGen.GetKey takes up to eight leading bytes of stringKey as
                        // one number and advances the span past them. A 2-byte key is therefore
                        // consumed in a single call and checked against one constant.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;
                        __Id__ = reader.ReadInt32();
                        continue;
                    case 10:
                        // A 10-byte key takes two GetKey calls: the first consumes 8 bytes and
                        // selects one of three candidates, and the nested check compares the
                        // remaining 2 bytes. A key whose first 8 bytes match but whose tail
                        // differs still goes to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7598258011201888579UL:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29541UL) goto FAIL;
                            __Categories__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>>().Deserialize(ref reader, options);
                            continue;
                            case 7954884599080970049UL:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29556UL) goto FAIL;
                            __Agreements__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel>>().Deserialize(ref reader, options);
                            continue;
                            case 8746956283274491203UL:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;
                            __CurrencyId__ = reader.ReadInt32();
                            continue;
                        }
                        goto FAIL;
                    case 7:
                        // A 7-byte key fits within one GetKey value, so this switch settles the
                        // match on its own, with no second comparison.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 27431033849734471UL:
                            __GeoData__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayLocationModel>>().Deserialize(ref reader, options);
                            continue;
                            case 28259013852491333UL:
                            __Enabled__ = reader.ReadBoolean();
                            continue;
                        }
                        goto FAIL;
                    case 14:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PaymentMethods().Slice(1))) goto FAIL;
                        __PaymentMethods__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>>().Deserialize(ref reader, options);
                        continue;
                    case 13:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PaymentScript().Slice(1))) goto FAIL;
                        __PaymentScript__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentScriptModel>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // This constant is the same one used for the first eight bytes of a
                        // 10-byte key in case 136. The outer switch on length is what keeps the
                        // two keys apart.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8746956283274491203UL) goto FAIL;
                        __Currency__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495622906190UL) goto FAIL;
                        __Names__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.String>>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        // Each of the four 4-byte keys is consumed whole by one GetKey call, and
                        // any other value goes to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1819112520UL:
                            __Html__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                            case 1869049676UL:
                            __Logo__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                            case 1701667150UL:
                            __Name__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                            case 1802395986UL:
                            __Rank__ = reader.ReadInt32();
                            continue;
                        }
                        goto FAIL;
                    case 11:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ServiceName().Slice(1))) goto FAIL;
                        __ServiceName__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The constructor takes its arguments in its own order, which differs from the order
            // on the wire; for example, PurchaseType is written first but passed sixteenth.
            // Several arguments share a type, such as the five strings, so swapping two of them
            // would still compile and silently exchange values.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayFrontendContractorModel(__PseudoPurseCurrencies__, __Id__, __Categories__, __CurrencyId__, __GeoData__, __PaymentMethods__, __PaymentScript__, __Currency__, __Names__, __Html__, __Logo__, __Rank__, __Name__, __ServiceName__, __Enabled__, __PurchaseType__, __Agreements__);

            // This restores the depth raised by DepthStep, so the caller sees the same depth it
            // had before this object was read.
            reader.Depth--;
            return ____result;
        }
    }

}
