/*
 * Converts a blockchain top-up address model to and from a MessagePack map keyed by property name,
 * holding three string entries. Serialize writes each key from a prebuilt byte span and then its
 * value through the resolver's string formatter. Deserialize reads the entries in any order,
 * matches each key first by length and then by content, skips keys it does not know, and passes
 * the collected values to the model's constructor. A key missing from the input leaves that
 * property null.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPurseTopupAddressBlockchainAddressFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPurseTopupAddressBlockchainAddress>
    {
        /// <summary>
        /// Each span holds a one-byte string header followed by the key bytes, so the array is
        /// sized 1 plus the key length. Serialize writes the whole span raw, while Deserialize
        /// compares only Slice(1), the key bytes without the header.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Address() { return new byte[1 + 7] { 167, 65, 100, 100, 114, 101, 115, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Blockchain() { return new byte[1 + 10] { 170, 66, 108, 111, 99, 107, 99, 104, 97, 105, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_BlockchainName() { return new byte[1 + 14] { 174, 66, 108, 111, 99, 107, 99, 104, 97, 105, 110, 78, 97, 109, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPurseTopupAddressBlockchainAddress value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                // A null model is written as a single nil instead of a map, and Deserialize turns
                // that nil back into null.
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header announces exactly three entries, so the key/value pairs written below
            // must match this count; adding a property means raising it too.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_Blockchain());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Blockchain, options);
            writer.WriteRaw(GetSpan_BlockchainName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.BlockchainName, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPurseTopupAddressBlockchainAddress Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and applies the options' security limit;
            // the reader.Depth-- before returning undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // Entries may arrive in any order; if a key appears twice, the later value overwrites
            // the earlier one.
            var length = reader.ReadMapHeader();
            var __Address__ = default(string);
            var __Blockchain__ = default(string);
            var __BlockchainName__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Dispatching on key length first means only keys of a matching length are ever
                // compared by content.
                switch (stringKey.Length)
                {
                    default:
                    // Unknown keys, and keys whose length matches but whose content does not, land
                    // here; Skip discards the value so the reader stays on the next key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // A seven-byte key fits in the single ulong that GetKey builds from the
                        // span, so one integer comparison checks the whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32496501869798465UL) goto FAIL;


                        __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        // Keys longer than eight bytes are compared byte for byte against the
                        // stored span minus its header.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Blockchain().Slice(1))) goto FAIL;

                        __Blockchain__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 14:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_BlockchainName().Slice(1))) goto FAIL;

                        __BlockchainName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The constructor takes the values by position, in the order Address, Blockchain,
            // BlockchainName.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPurseTopupAddressBlockchainAddress(__Address__, __Blockchain__, __BlockchainName__);
            reader.Depth--;
            return ____result;
        }
    }
}
