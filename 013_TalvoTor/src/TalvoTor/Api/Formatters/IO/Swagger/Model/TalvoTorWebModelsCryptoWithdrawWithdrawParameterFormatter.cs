/*
 * Converts one withdraw parameter to and from a three-entry MessagePack map of name, label and a
 * list of parameter options. Serialize writes the keys from fixed byte spans and passes the
 * strings and the list to resolver formatters. Deserialize reads the declared number of entries,
 * matches known keys, skips the rest and passes whatever was found to the constructor. The same
 * null, depth and skip handling as the other model formatters applies.
 */
using System;
using System.Collections.Generic;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawWithdrawParameterFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameter>
    {
        /// <summary>
        /// Stored key bytes are written verbatim with WriteRaw. Here they also back the numbers
        /// that Deserialize compares against.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Name() { return new byte[]{164, 78, 97, 109, 101}; }
        private static ReadOnlySpan<byte> GetSpan_Label() { return new byte[]{165, 76, 97, 98, 101, 108}; }
        private static ReadOnlySpan<byte> GetSpan_Options() { return new byte[]{167, 79, 112, 116, 105, 111, 110, 115}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameter value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count of 3 must match the three pairs written after it.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Label());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Label, options);
            writer.WriteRaw(GetSpan_Options());
            // The option list is written by the resolver's formatter for the list type, so how a
            // null list or each element is encoded depends on that formatter.
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption>>().Serialize(ref writer, value.Options, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameter Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth tracking is incremented here and decremented just before returning. A throw
            // from a nested formatter leaves that final decrement unreached.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // Entries are read in stream order. Key order in the input does not matter.
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);
            var __Label__ = default(string);
            var __Options__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // All three keys are at most 8 bytes long, so each case is settled by a single
                // GetKey comparison with no byte-by-byte check. The comparison still matters
                // because a different key of the same length must be skipped.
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
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 465557414220uL) { reader.Skip(); continue; }

                        __Label__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // This is the same number the options-model formatter uses for its 7-byte
                        // key, since both GetSpan_Options arrays hold identical bytes.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32491047111389263uL) { reader.Skip(); continue; }

                        __Options__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption>>().Deserialize(ref reader, options);
                        continue;
                }
            }
            // Keys missing from the input reach the constructor as null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawParameter(__Name__, __Label__, __Options__);
            reader.Depth--;
            return ____result;
        }
    }
}
