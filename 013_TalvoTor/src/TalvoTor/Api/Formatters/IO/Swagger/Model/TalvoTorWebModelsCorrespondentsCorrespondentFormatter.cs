/*
 * Converts a correspondent to and from an eight-entry MessagePack map keyed by property names.
 * Serialize writes the entries in a fixed order, sending the enums, strings and nullable date
 * through resolver formatters and the bool and two ints directly. Deserialize switches on key
 * length, and where two keys share a length it switches again on the packed key value. Unmatched
 * keys are skipped. The object is built only after the loop, with constructor arguments in an
 * order that differs from the wire order.
 */
#pragma warning disable 168, 219, 162

using System;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentsCorrespondentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent>
    {
        /// <summary>
        /// These helpers give the exact key bytes written by Serialize. Keys of 9 bytes or more are
        /// also compared against them, without the first byte, in Deserialize.
        /// </summary>
        static System.ReadOnlySpan<byte> GetSpan_CreditLevel() => new byte[12] { 171, 67, 114, 101, 100, 105, 116, 76, 101, 118, 101, 108 };
        static System.ReadOnlySpan<byte> GetSpan_Passport() => new byte[9] { 168, 80, 97, 115, 115, 112, 111, 114, 116 };
        static System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[5] { 164, 87, 109, 105, 100 };
        static System.ReadOnlySpan<byte> GetSpan_Nick() => new byte[5] { 164, 78, 105, 99, 107 };
        static System.ReadOnlySpan<byte> GetSpan_IsOnline() => new byte[9] { 168, 73, 115, 79, 110, 108, 105, 110, 101 };
        static System.ReadOnlySpan<byte> GetSpan_BL() => new byte[3] { 162, 66, 76 };
        static System.ReadOnlySpan<byte> GetSpan_TL() => new byte[3] { 162, 84, 76 };
        static System.ReadOnlySpan<byte> GetSpan_LastActivityDate() => new byte[17] { 176, 76, 97, 115, 116, 65, 99, 116, 105, 118, 105, 116, 121, 68, 97, 116, 101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                    writer.WriteNil();
                    return;
            }

            IFormatterResolver resolver = options.Resolver;
            // This must equal the eight pairs written below. Adding a field means changing both
            // the count and the write sequence.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_CreditLevel());
            // Enum encoding is left to the formatters the resolver returns for CreditLevelEnum and
            // PassportEnum.
            resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent.CreditLevelEnum>().Serialize(ref writer, value.CreditLevel, options);
            writer.WriteRaw(GetSpan_Passport());
            resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent.PassportEnum>().Serialize(ref writer, value.Passport, options);
            writer.WriteRaw(GetSpan_Wmid());
            resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Nick());
            resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nick, options);
            writer.WriteRaw(GetSpan_IsOnline());
            writer.Write(value.IsOnline);
            writer.WriteRaw(GetSpan_BL());
            // BL and TL are written as plain integers and read back with ReadInt32, so values
            // outside the int range cannot come back from this reader.
            writer.Write(value.BL);
            writer.WriteRaw(GetSpan_TL());
            writer.Write(value.TL);
            writer.WriteRaw(GetSpan_LastActivityDate());
            // The nullable date goes through the resolver, so a null date is written as nil and
            // read back as null.
            resolver.GetFormatterWithVerify<global::System.DateTime?>().Serialize(ref writer, value.LastActivityDate, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the depth and throws once the options' limit is passed. The Depth
            // decrement after construction undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing key leaves its default: zero for the enums and ints, null for the strings
            // and date, false for IsOnline.
            var __CreditLevel__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent.CreditLevelEnum);
            var __Passport__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent.PassportEnum);
            var __Wmid__ = default(string);
            var __Nick__ = default(string);
            var __IsOnline__ = default(bool);
            var __BL__ = default(int);
            var __TL__ = default(int);
            var __LastActivityDate__ = default(global::System.DateTime?);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The outer switch narrows by key length. For example, a 2-byte key reaches only
                // the BL/TL comparison, and a 7-byte key goes straight to FAIL, where its value is
                // skipped.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CreditLevel().Slice(1))) { goto FAIL; }

                        __CreditLevel__ = resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent.CreditLevelEnum>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // Two keys are eight bytes long, so the single packed value is compared
                        // against both constants. Anything else of that length is skipped.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7308895159696978761UL: 
                                __IsOnline__ = reader.ReadBoolean();
                                continue;
                            case 8390891584508617040UL: 
                                __Passport__ = resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent.PassportEnum>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }
                    case 4:
                        // The same two-way choice, for the two four-byte keys.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL: 
                                __Wmid__ = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1801677134UL: 
                                __Nick__ = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                goto FAIL;
                        }

                    case 2:
                        // Both two-letter keys are told apart by their packed values. Each one is
                        // read with ReadInt32.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 19522UL: 
                                __BL__ = reader.ReadInt32();
                                continue;
                            case 19540UL: 
                                __TL__ = reader.ReadInt32();
                                continue;
                            default: 
                                goto FAIL;
                        }

                    case 16:
                        // Sixteen is the 17-byte stored key minus its leading byte. This key is
                        // compared byte by byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_LastActivityDate().Slice(1))) { goto FAIL; }

                        __LastActivityDate__ = resolver.GetFormatterWithVerify<global::System.DateTime?>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Wire order does not matter here because every value is collected first. A repeated
            // key passes its last value, and the arguments must follow the constructor's parameter
            // order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent(__Wmid__, __Nick__, __IsOnline__, __BL__, __TL__, __CreditLevel__, __LastActivityDate__, __Passport__);
            reader.Depth--;
            return ____result;
        }
    }
}
