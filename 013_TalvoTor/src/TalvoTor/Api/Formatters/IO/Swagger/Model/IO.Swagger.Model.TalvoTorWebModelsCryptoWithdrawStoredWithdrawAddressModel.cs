/*
 * Converts the stored withdraw-address model, three string properties, to and from a MessagePack
 * map keyed by property name, with nil mapping to a null object both ways. Serialize writes the
 * keys in a fixed order from prebuilt header-plus-name bytes. Deserialize reads the entries in any
 * order, sorting keys by byte length before checking their content. It skips the values of
 * unmatched keys and hands the collected strings to the model's constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel>
    {
        /// <summary>
        /// The leading byte of each span is the string header, and Slice(1) in Deserialize removes
        /// it so only the key bytes are compared.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Address() { return new byte[] { 167, 65, 100, 100, 114, 101, 115, 115 }; }
        private static ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_Blockchain() { return new byte[] { 170, 66, 108, 111, 99, 107, 99, 104, 97, 105, 110 }; }

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count of three must match the three key/value pairs that follow.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Blockchain());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Blockchain, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth once, checked against the security options, and the
            // Depth-- before returning restores it for the caller.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // All three start null, so any property absent from the input stays null in the
            // constructed model.
            string __Address__ = default(string);
            string __Name__ = default(string);
            string __Blockchain__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The cases are keyed on byte length, and a key whose length matches no case goes
                // straight to Skip.
                switch (stringKey.Length)
                {
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32496501869798465UL)
                        {
                            __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;

                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701667150UL)
                        {
                            __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;

                    case 10:
                        // A ten-byte key is compared byte for byte with the stored key bytes minus
                        // their header.
                        if (stringKey.SequenceEqual(GetSpan_Blockchain().Slice(1)))
                        {
                            __Blockchain__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached only when no case consumed the value; skipping it keeps the reader
                // aligned on the next key.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel(__Address__, __Name__, __Blockchain__);
            reader.Depth--;
            return ____result;
        }
    }
}
