/*
 * Converts a TalvoTorWebModelsUserPassportUserPassportData to and from a MessagePack map whose
 * keys are property-name strings. Serialize writes ten pairs in a fixed order, taking each key
 * from a pre-encoded GetSpan_ byte span. Deserialize accepts the pairs in any order and routes
 * each one by key length, then by a GetKey number or a byte comparison. It skips anything
 * unrecognized and finally passes the collected locals to the model's constructor. Both directions
 * share the same key spans.
 */
using MessagePack;
using System;
using System.Buffers;
using IO.Swagger.Model;

#pragma warning disable 219
#pragma warning disable 162

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsUserPassportUserPassportDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsUserPassportUserPassportData>
    {

        /// <summary>
        /// Each span is one complete MessagePack string for a key, header byte first. Serialize
        /// writes it whole, and the 10-, 12- and 16-byte branches of Deserialize compare against it
        /// after Slice(1).
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Passport() { return new byte[9] { 168, 80, 97, 115, 115, 112, 111, 114, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_PassportIconPath() { return new byte[17] { 176, 80, 97, 115, 115, 112, 111, 114, 116, 73, 99, 111, 110, 80, 97, 116, 104 }; }
        private static System.ReadOnlySpan<byte> GetSpan_PassportUrl() { return new byte[12] { 171, 80, 97, 115, 115, 112, 111, 114, 116, 85, 114, 108 }; }
        private static System.ReadOnlySpan<byte> GetSpan_RegisterDate() { return new byte[13] { 172, 82, 101, 103, 105, 115, 116, 101, 114, 68, 97, 116, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_BL() { return new byte[3] { 162, 66, 76 }; }
        private static System.ReadOnlySpan<byte> GetSpan_TL() { return new byte[3] { 162, 84, 76 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ClaimsLink() { return new byte[11] { 170, 67, 108, 97, 105, 109, 115, 76, 105, 110, 107 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ClaimsValue() { return new byte[12] { 171, 67, 108, 97, 105, 109, 115, 86, 97, 108, 117, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_About() { return new byte[6] { 165, 65, 98, 111, 117, 116 }; }



        /// <summary>
        /// Writes nil for a null model, otherwise a map of the ten properties below.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsUserPassportUserPassportData value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Ten matches the pairs written below. A different count would make readers misread
            // whatever follows this map.
            writer.WriteMapHeader(10);
            writer.WriteRaw(GetSpan_Passport());
            // Passport is an enum written through the resolver's enum formatter, so its wire form
            // is decided by that formatter.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsUserPassportUserPassportData.PassportEnum>().Serialize(ref writer, value.Passport, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_PassportIconPath());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.PassportIconPath, options);
            writer.WriteRaw(GetSpan_PassportUrl());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.PassportUrl, options);
            writer.WriteRaw(GetSpan_RegisterDate());
            // RegisterDate is a string in this model and goes through the string formatter, with
            // no date conversion.
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.RegisterDate, options);
            // BL, TL and ClaimsValue are Int32 values written straight to the writer, and
            // Deserialize reads them back with ReadInt32.
            writer.WriteRaw(GetSpan_BL());
            writer.Write(value.BL);
            writer.WriteRaw(GetSpan_TL());
            writer.Write(value.TL);
            writer.WriteRaw(GetSpan_ClaimsLink());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.ClaimsLink, options);
            writer.WriteRaw(GetSpan_ClaimsValue());
            writer.Write(value.ClaimsValue);
            writer.WriteRaw(GetSpan_About());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.About, options);
        }

        /// <summary>
        /// Returns null for a nil token. Otherwise it reads one map and builds a model from
        /// whichever keys it recognizes.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsUserPassportUserPassportData Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth and checks it against the security limit; the Depth--
            // before the return restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop count comes from this header, so pairs with unknown keys are still consumed
            // one by one.
            var length = reader.ReadMapHeader();
            // Missing keys leave these defaults in the result: null strings, zero for the three
            // integers and the enum's default value. A repeated key keeps its last value.
            var __Passport__ = default(global::IO.Swagger.Model.TalvoTorWebModelsUserPassportUserPassportData.PassportEnum);
            var __Wmid__ = default(global::System.String);
            var __PassportIconPath__ = default(global::System.String);
            var __PassportUrl__ = default(global::System.String);
            var __RegisterDate__ = default(global::System.String);
            var __BL__ = default(global::System.Int32);
            var __TL__ = default(global::System.Int32);
            var __ClaimsLink__ = default(global::System.String);
            var __ClaimsValue__ = default(global::System.Int32);
            var __About__ = default(global::System.String);

            
            for (int i = 0; i < length; i++)
            {
                // The key is read as raw bytes, and its length picks which names it can still be.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 2:
                        // Both two-byte names are Int32 fields, told apart by their GetKey
                        // numbers.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 19522UL:
                                __BL__ = reader.ReadInt32();
                                continue;
                            case 19540UL:
                                __TL__ = reader.ReadInt32();
                                continue;
                        }
                        break;
                    case 4:
                        // Only one name has four bytes and only one has five, so a single
                        // comparison replaces a switch in these two branches.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1684630871UL)
                        {
                            __Wmid__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 500186440257UL)
                        {
                            __About__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 8390891584508617040UL)
                        {
                            __Passport__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsUserPassportUserPassportData.PassportEnum>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 10:
                        // Keys of length 10, 12 and 16 are matched by direct byte comparison with
                        // the stored span minus its header byte, not by GetKey numbers.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ClaimsLink().Slice(1)))
                        {
                            __ClaimsLink__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 11:
                        // Eleven-byte keys take two GetKey calls, eight bytes and then three. The
                        // first-eight constant for PassportUrl is the same number as the whole
                        // 8-byte Passport key in case 8. Only the second call, over the last three
                        // bytes, tells PassportUrl apart.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7013920383432748099UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6649196UL)
                                {
                                    __ClaimsValue__ = reader.ReadInt32();
                                    continue;
                                }
                                break;
                            case 8390891584508617040UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7107157UL)
                                {
                                    __PassportUrl__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_RegisterDate().Slice(1)))
                        {
                            __RegisterDate__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 16:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PassportIconPath().Slice(1)))
                        {
                            __PassportIconPath__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached only when nothing matched. Skip discards the entire value, nested
                // content included, so the next key is read cleanly.
                reader.Skip();
            }

            // Arguments follow the constructor's order, with Wmid and PassportIconPath ahead of
            // Passport, not the key order Serialize uses.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsUserPassportUserPassportData(__Wmid__,__PassportIconPath__,__Passport__,__PassportUrl__,__RegisterDate__,__BL__,__TL__,__ClaimsLink__,__ClaimsValue__,__About__);
            // Balances the DepthStep taken on entry.
            reader.Depth--;
            return ____result;
        }

    }
    
    
    

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 162
