/*
 * Converts TalvoTorWebModelsTelsaNexDetailsModel to and from a MessagePack map keyed by property
 * names. Serialize writes a fixed six-entry map, copying each key from a ready-made byte span and
 * writing each value through the resolver's formatters or the writer itself. Deserialize accepts
 * the entries in any order, picks a branch by key length and then by key bytes, skips anything it
 * does not recognize, and builds the model through its six-argument constructor.
 */
using System;
using MessagePack;

#pragma warning disable 219
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexDetailsModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns a key in the form Serialize copies verbatim with WriteRaw,
        /// so the name is not encoded again on every call; Deserialize reuses a span only with its
        /// first byte sliced off.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_ToPurse()
        {
            return new byte[] { 167, 84, 111, 80, 117, 114, 115, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_FromPurse()
        {
            return new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Amount()
        {
            return new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_AmountToReceive()
        {
            return new byte[] { 175, 65, 109, 111, 117, 110, 116, 84, 111, 82, 101, 99, 101, 105, 118, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Comission()
        {
            return new byte[] { 169, 67, 111, 109, 105, 115, 115, 105, 111, 110 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_IsQuick()
        {
            return new byte[] { 167, 73, 115, 81, 117, 105, 99, 107 };
        }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexDetailsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as MessagePack nil, which Deserialize turns back into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count in the map header must equal the number of key/value pairs written below,
            // so adding or removing a property means changing this 6 and the pair list together.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_ToPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_AmountToReceive());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountToReceive, options);
            writer.WriteRaw(GetSpan_Comission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comission, options);
            writer.WriteRaw(GetSpan_IsQuick());
            // IsQuick is a bool and goes straight to the writer, while strings and decimals go
            // through the resolver so the options decide how they are encoded.
            writer.Write(value.IsQuick);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexDetailsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth under the security options' limit, and
            // the Depth-- before returning lowers it again for the caller.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Locals start at their defaults, so a property missing from the input reaches the
            // constructor as null, zero or false, and if a key appears twice the later value wins.
            string __ToPurse__ = default;
            string __FromPurse__ = default;
            decimal __Amount__ = default;
            decimal __AmountToReceive__ = default;
            decimal __Comission__ = default;
            bool __IsQuick__ = default;

            for (int i = 0; i < length; i++)
            {
                // The key is taken as raw bytes without building a string, and its length chooses
                // the case before any bytes are compared.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                var keyLength = stringKey.Length;
                switch (keyLength)
                {
                    case 6:
                        // GetKey consumes up to 8 leading bytes of the key as one number, so a
                        // 6-byte key is identified by this single comparison.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313uL) { reader.Skip(); break; }

                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        break;
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28555908079447892uL:
                                __ToPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 30227127099028297uL:
                                __IsQuick__ = reader.ReadBoolean();
                                break;
                            default:
                                reader.Skip();
                                break;
                        }

                        break;
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8028074750291832643uL:
                                // Nine-byte keys span two chunks: GetKey has consumed the first 8
                                // bytes, leaving one byte in stringKey that is checked directly.
                                if (stringKey[0] != 110) { reader.Skip(); break; }

                                __Comission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            case 8318840450000581190uL:
                                if (stringKey[0] != 101) { reader.Skip(); break; }

                                __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }

                        break;
                    case 15:
                        // The only 15-byte key is compared whole against its span, with Slice(1)
                        // dropping the leading byte so that only key bytes are matched.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_AmountToReceive().Slice(1))) { reader.Skip(); break; }

                        __AmountToReceive__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        break;
                    default:
                        // Skip consumes the value of an unknown key, so the next iteration starts
                        // on a key.
                        reader.Skip();
                        break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexDetailsModel(__ToPurse__, __FromPurse__, __Amount__, __AmountToReceive__, __Comission__, __IsQuick__);
            reader.Depth--;
            return ____result;
        }
    }
}
