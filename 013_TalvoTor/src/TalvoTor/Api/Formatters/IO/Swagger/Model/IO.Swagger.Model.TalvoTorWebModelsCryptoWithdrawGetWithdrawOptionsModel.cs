/*
 * Converts the withdraw-options model to and from a MessagePack map keyed by property name, with
 * nil standing for a null object in both directions. Serialize writes the three entries in a fixed
 * order from prebuilt key bytes. Deserialize accepts the entries in any order: it matches each key
 * first by length and then by content, skips keys it does not know, and passes what it found to
 * the model's constructor. The decimal, string and list values go through formatters from the
 * options' resolver, so each of those types must be resolvable there.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel>
    {
        /// <summary>
        /// Each span holds a MessagePack string header followed by the key bytes, and WriteRaw
        /// writes it whole. When Deserialize compares a key byte for byte, it removes the header
        /// with Slice(1).
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Amount() { return new byte[] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_Address() { return new byte[] { 167, 65, 100, 100, 114, 101, 115, 115 }; }
        private static ReadOnlySpan<byte> GetSpan_Parameters() { return new byte[] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 }; }

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // This count must equal the number of key/value pairs written below. If the property
            // list changes, change the count too, or a reader will misalign on the data that
            // follows.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_Parameters());
            formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue>>().Serialize(ref writer, value.Parameters, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts one nesting level against the options' depth limit, and reader.Depth-- below
            // undoes it once the object is built.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A field missing from the map keeps its default, so an empty map yields Amount 0 with
            // Address and Parameters null.
            decimal __Amount__ = default(decimal);
            string __Address__ = default(string);
            List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue> __Parameters__ = default(List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 6:
                        // GetKey packs the key bytes into a number that is compared with a fixed
                        // constant. A six-byte key with other bytes falls to break and is skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            // continue bypasses the Skip below, which is only for values nobody
                            // consumed. If a key repeats, the later value overwrites the earlier
                            // one.
                            continue;
                        }
                        break;

                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32496501869798465UL)
                        {
                            __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;

                    case 10:
                        if (stringKey.SequenceEqual(GetSpan_Parameters().Slice(1)))
                        {
                            __Parameters__ = formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterValue>>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Discards the value of an unrecognised key so the reader lands on the next key.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel(__Amount__, __Address__, __Parameters__);
            reader.Depth--;
            return ____result;
        }
    }
}
