/*
 * Converts the withdraw model, six properties, to and from a MessagePack map keyed by property
 * name, with nil standing for a null object. Serialize writes every entry in a fixed order: the
 * int is written directly, while the decimals, strings and parameter list go through formatters
 * from the options' resolver. Deserialize takes entries in any order and routes each key by its
 * byte length to a comparison against one known name. It skips anything unmatched and passes the
 * collected values, with defaults where a key was absent, to the model's constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawWithdrawModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawModel>
    {
        /// <summary>
        /// Each span pairs a string header byte with the key bytes. Deserialize compares keys of
        /// ten or more bytes against the span with its header removed.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_WithdrawType() { return new byte[] { 172, 87, 105, 116, 104, 100, 114, 97, 119, 84, 121, 112, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_Fee() { return new byte[] { 163, 70, 101, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_Amount() { return new byte[] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_AddressName() { return new byte[] { 171, 65, 100, 100, 114, 101, 115, 115, 78, 97, 109, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_Details() { return new byte[] { 167, 68, 101, 116, 97, 105, 108, 115 }; }
        private static ReadOnlySpan<byte> GetSpan_Parameters() { return new byte[] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 }; }

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Six pairs follow, and this count and the write sequence have to change together when
            // a property is added or removed.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_WithdrawType());
            // WithdrawType is an int written straight to the writer, and ReadInt32 reads it back
            // on the other side.
            writer.Write(value.WithdrawType);
            writer.WriteRaw(GetSpan_Fee());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Fee, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_AddressName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AddressName, options);
            writer.WriteRaw(GetSpan_Details());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Details, options);
            writer.WriteRaw(GetSpan_Parameters());
            formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue>>().Serialize(ref writer, value.Parameters, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Charges one nesting level against the security depth limit here, and reader.Depth--
            // releases it before returning.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Missing entries keep these defaults: WithdrawType, Fee and Amount become 0, and the
            // two strings and Parameters stay null.
            int __WithdrawType__ = default(int);
            decimal __Fee__ = default(decimal);
            decimal __Amount__ = default(decimal);
            string __AddressName__ = default(string);
            string __Details__ = default(string);
            List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue> __Parameters__ = default(List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each case handles the one property whose key has that many bytes. For example, a
                // three-byte key can only match Fee, and a three-byte key with other content falls
                // to break.
                switch (stringKey.Length)
                {
                    case 12:
                        // Keys of ten or more bytes are compared whole against the span minus its
                        // header byte, instead of through GetKey.
                        if (stringKey.SequenceEqual(GetSpan_WithdrawType().Slice(1)))
                        {
                            __WithdrawType__ = reader.ReadInt32();
                            continue;
                        }
                        break;

                    case 3:
                        // GetKey packs this short key into a number that is checked against a
                        // fixed constant, and the six- and seven-byte cases below work the same
                        // way.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6645062UL)
                        {
                            __Fee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;

                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;

                    case 11:
                        if (stringKey.SequenceEqual(GetSpan_AddressName().Slice(1)))
                        {
                            __AddressName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;

                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32488822184109380UL)
                        {
                            __Details__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;

                    case 10:
                        if (stringKey.SequenceEqual(GetSpan_Parameters().Slice(1)))
                        {
                            __Parameters__ = formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue>>().Deserialize(ref reader, options);
                            // continue avoids the Skip call below. A duplicate key is read again
                            // and its later value kept.
                            continue;
                        }
                        break;
                }

                // Unknown keys and length-matched keys with different bytes both end here, and
                // their value is discarded so the next key can be read.
                reader.Skip();
            }

            // The values are passed by position, so their order must match the model's
            // constructor.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawWithdrawModel(__WithdrawType__, __Fee__, __Amount__, __AddressName__, __Details__, __Parameters__);
            reader.Depth--;
            return ____result;
        }
    }
}
