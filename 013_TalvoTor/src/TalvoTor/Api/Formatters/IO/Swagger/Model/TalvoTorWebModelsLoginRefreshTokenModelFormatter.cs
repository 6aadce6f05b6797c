/*
 * Converts a refresh-token request to and from a MessagePack map with a single string entry,
 * RefreshToken. Serialize writes that one key and delegates the string to the resolver's
 * formatter. Deserialize scans every entry, keeps only that key, and skips everything else.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// MessagePack formatter of Swagger.Model.TalvoTorWebModelsLoginRefreshTokenModel
    /// </summary>
    public sealed class TalvoTorWebModelsLoginRefreshTokenModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsLoginRefreshTokenModel>
    {
        /// <summary>
        /// The array is a one-byte prefix followed by the key's bytes; Serialize writes it whole,
        /// and Deserialize compares only the part after the prefix.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_RefreshToken() { return new byte[13] { 172, 82, 101, 102, 114, 101, 115, 104, 84, 111, 107, 101, 110 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsLoginRefreshTokenModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // A count of 1 matches the single pair written next.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_RefreshToken());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.RefreshToken, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsLoginRefreshTokenModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This increments the reader's nesting depth with a limit check; the decrement comes
            // just before returning.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            string __RefreshToken__ = default(string);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Only 12-byte keys are candidates, and SequenceEqual then confirms the exact
                    // bytes.
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_RefreshToken().Slice(1)))
                        {
                            __RefreshToken__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Every other key has its value skipped, which keeps the reader aligned on the
                // next key.
                reader.Skip();
            }

            // If the key never appears, the constructor receives null; if it appears more than
            // once, the last value wins.
            global::IO.Swagger.Model.TalvoTorWebModelsLoginRefreshTokenModel ____result = new global::IO.Swagger.Model.TalvoTorWebModelsLoginRefreshTokenModel(__RefreshToken__);
            reader.Depth--;
            return ____result;
        }
    }

}
