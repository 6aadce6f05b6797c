/*
 * Converts one parameter option to and from a four-entry MessagePack map. The entries are label,
 * value, an address pattern string and a nested amounts object. Strings and the nested object are
 * written and read through resolver formatters, so the amounts type is encoded by whatever
 * formatter the resolver supplies for it. Deserialize matches keys by length, then by GetKey
 * number or byte comparison, skips unknown keys and builds the option from the collected values.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption>
    {
        private static ReadOnlySpan<byte> GetSpan_Label() { return new byte[]{165, 76, 97, 98, 101, 108}; }
        private static ReadOnlySpan<byte> GetSpan_Value() { return new byte[]{165, 86, 97, 108, 117, 101}; }
        private static ReadOnlySpan<byte> GetSpan_AddressRegex() { return new byte[]{172, 65, 100, 100, 114, 101, 115, 115, 82, 101, 103, 101, 120}; }
        /// <summary>
        /// The spans are used twice: written raw as keys, and sliced for comparison when reading.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Amounts() { return new byte[]{167, 65, 109, 111, 117, 110, 116, 115}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count of 4 must match the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Label());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Label, options);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
            writer.WriteRaw(GetSpan_AddressRegex());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AddressRegex, options);
            writer.WriteRaw(GetSpan_Amounts());
            // The nested amounts object is handed to the resolver. A null Amounts is encoded
            // however that formatter handles null.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts>().Serialize(ref writer, value.Amounts, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this object as one nesting level. The nested amounts read below
            // adds its own level on top.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Label__ = default(string);
            var __Value__ = default(string);
            var __AddressRegex__ = default(string);
            var __Amounts__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts);

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        reader.Skip();
                        continue;
                    case 5:
                        // Label and Value are both 5 bytes long. The GetKey number tells them
                        // apart, and any other 5-byte key is skipped.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: reader.Skip(); continue;
                            // This matches the number the parameter formatter uses for its label
                            // key, since both label spans hold the same bytes.
                            case 465557414220uL:
                                __Label__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 435761733974uL:
                                __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 12:
                        // A 12-byte key is compared byte by byte against the 13-byte span minus
                        // its first byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_AddressRegex().Slice(1))) { reader.Skip(); continue; }

                        __AddressRegex__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // This 7-byte key has a different number from the 7-byte options key in
                        // the other formatters. Length alone never identifies a key, so the number
                        // check is required.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32497640087186753uL) { reader.Skip(); continue; }

                        __Amounts__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts>().Deserialize(ref reader, options);
                        continue;
                }
            }
            // Any of the four values may be null if its key was absent.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption(__Label__, __Value__, __AddressRegex__, __Amounts__);
            reader.Depth--;
            return ____result;
        }
    }
}
