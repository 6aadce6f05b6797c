/*
 * Converts a token pair result, Token and RefreshToken, both strings, to and from a two-entry
 * MessagePack map. Serialize always writes both keys in a fixed order and passes each string to
 * the resolver's string formatter. Deserialize reads the keys in any order, skips keys it does not
 * recognise, and constructs the result from what it found.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// MessagePack formatter of Swagger.Model.TalvoTorWebModelsLoginTokensResult
    /// </summary>
    public sealed class TalvoTorWebModelsLoginTokensResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsLoginTokensResult>
    {
        /// <summary>
        /// Each array is a one-byte prefix followed by the key bytes; Serialize writes the whole
        /// array, and Deserialize matches only the part after the prefix.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Token() { return new byte[6] { 165, 84, 111, 107, 101, 110 }; }
        private static ReadOnlySpan<byte> GetSpan_RefreshToken() { return new byte[13] { 172, 82, 101, 102, 114, 101, 115, 104, 84, 111, 107, 101, 110 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsLoginTokensResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count of 2 must match the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Token());
            // Token is a string in this result, and goes through the string formatter.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Token, options);
            writer.WriteRaw(GetSpan_RefreshToken());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.RefreshToken, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsLoginTokensResult Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This raises the reader's nesting depth with a limit check, and is undone just before
            // returning.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            string __Token__ = default(string);
            string __RefreshToken__ = default(string);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        // The 5-byte key is matched by comparing the packed unsigned integer from
                        // GetKey with a constant.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 474147942228uL)
                        {
                            __Token__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 12:
                        // The 12-byte key is matched by comparing its bytes with the array minus
                        // its prefix.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_RefreshToken().Slice(1)))
                        {
                            __RefreshToken__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Skipping the value of an unknown key keeps the next read on a key.
                reader.Skip();
            }

            // A missing key leaves its string null, and a repeated key keeps the last value read.
            global::IO.Swagger.Model.TalvoTorWebModelsLoginTokensResult ____result = new global::IO.Swagger.Model.TalvoTorWebModelsLoginTokensResult(__Token__, __RefreshToken__);
            reader.Depth--;
            return ____result;
        }
    }

}
