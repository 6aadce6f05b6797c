/*
 * Converts a parameter option's amount limits, three decimals, to and from a MessagePack map.
 * Serialize writes each decimal through the resolver's decimal formatter after its pre-encoded
 * key. Deserialize matches keys by length and content and skips unknown entries. It then
 * constructs the amounts object from the three values, any of which may have stayed at zero.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmountsFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts>
    {
        private static ReadOnlySpan<byte> GetSpan_MinFee() { return new byte[]{166, 77, 105, 110, 70, 101, 101}; }
        private static ReadOnlySpan<byte> GetSpan_MaxFee() { return new byte[]{166, 77, 97, 120, 70, 101, 101}; }
        private static ReadOnlySpan<byte> GetSpan_MinAmount() { return new byte[]{169, 77, 105, 110, 65, 109, 111, 117, 110, 116}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count of 3 must stay equal to the number of pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_MinFee());
            // The decimals go through the resolver rather than a writer primitive, so their wire
            // form is whatever the configured decimal formatter produces.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinFee, options);
            writer.WriteRaw(GetSpan_MaxFee());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxFee, options);
            writer.WriteRaw(GetSpan_MinAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinAmount, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Each call raises depth once, and the Depth-- before the return restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing key leaves its decimal at 0. After reading, an absent limit cannot be told
            // apart from one sent as 0.
            var __MinFee__ = default(decimal);
            var __MaxFee__ = default(decimal);
            var __MinAmount__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        reader.Skip();
                        continue;
                    // Two keys are 6 bytes long, so the length alone cannot choose between them.
                    // The inner switch on the GetKey number does, and any other 6-byte key falls
                    // to default and is skipped.
                    case 6:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: reader.Skip(); continue;
                            // A key of 8 bytes or fewer is fully captured by the GetKey number, so
                            // this case needs no further byte comparison.
                            case 111485647743309uL:
                                __MinFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 111485648396621uL:
                                __MaxFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 9:
                        // At 9 bytes this key is longer than one GetKey number, so it is compared
                        // byte by byte against the 10-byte span without its first byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<System.Byte>(stringKey, GetSpan_MinAmount().Slice(1))) { reader.Skip(); continue; }

                        __MinAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                }
            }
            // Duplicate keys overwrite earlier values, so the last occurrence of each limit is the
            // one used.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOptionAmounts(__MinFee__, __MaxFee__, __MinAmount__);
            reader.Depth--;
            return ____result;
        }
    }
}
