/*
 * Converts a name/value pair of strings to and from a two-entry MessagePack map. Serialize writes
 * both keys from fixed spans with their strings, and Deserialize matches the two keys and skips
 * any others before constructing the pair.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawWithdrawParameterValueFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue>
    {
        private static ReadOnlySpan<byte> GetSpan_Name() { return new byte[]{164, 78, 97, 109, 101}; }
        private static ReadOnlySpan<byte> GetSpan_Value() { return new byte[]{165, 86, 97, 108, 117, 101}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count of 2 must match the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The depth raised here is lowered again just before the result is returned.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);
            var __Value__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The two keys differ in length, 4 and 5 bytes, so each case has a single
                // candidate. The GetKey comparison still rejects other keys that share that
                // length.
                switch (stringKey.Length)
                {
                    default:
                        reader.Skip();
                        continue;
                    case 4:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150uL) { reader.Skip(); continue; }

                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        // This uses the same number as the value key in the parameter-option
                        // formatter, since both GetSpan_Value arrays hold identical bytes.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435761733974uL) { reader.Skip(); continue; }

                        __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }
            // Missing keys leave null strings, and a repeated key keeps its last value.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue(__Name__, __Value__);
            reader.Depth--;
            return ____result;
        }
    }
}
