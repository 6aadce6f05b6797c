/*
 * Converts a QR token model to and from a five-entry MessagePack map with string keys. Serialize
 * writes the lifetime as an integer and sends the DateTime, the string and the two Guid fields
 * through formatters from options.Resolver. Deserialize reads entries in any order. It checks the
 * short keys through numeric keys computed from their bytes and the longer keys by comparing bytes
 * with the pre-encoded key spans. Entries with unknown keys are skipped, and the collected values
 * go to the model's constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;

    public sealed class TalvoTorWebModelsUserDevicesQrTokenModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenModel>
    {
        /// <summary>
        /// Pre-encoded map keys for Serialize. Deserialize reuses three of them with Slice(1), so
        /// the leading header byte must stay first for those comparisons to work.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_LifeTimeSeconds() { return new byte[16] { 175, 76, 105, 102, 101, 84, 105, 109, 101, 83, 101, 99, 111, 110, 100, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ValidTillUtc() { return new byte[13] { 172, 86, 97, 108, 105, 100, 84, 105, 108, 108, 85, 116, 99 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Token() { return new byte[6] { 165, 84, 111, 107, 101, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Link() { return new byte[5] { 164, 76, 105, 110, 107 }; }
        private static System.ReadOnlySpan<byte> GetSpan_StateToken() { return new byte[11] { 170, 83, 116, 97, 116, 101, 84, 111, 107, 101, 110 }; }

        /// <summary>
        /// A null model is written as nil and comes back as null.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The five here must equal the number of key/value pairs written below.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_LifeTimeSeconds());
            writer.Write(value.LifeTimeSeconds);
            writer.WriteRaw(GetSpan_ValidTillUtc());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.ValidTillUtc, options);
            writer.WriteRaw(GetSpan_Token());
            // Token and StateToken are both Guid values, and both are encoded by the resolver's
            // Guid formatter.
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.Token, options);
            writer.WriteRaw(GetSpan_Link());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Link, options);
            writer.WriteRaw(GetSpan_StateToken());
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.StateToken, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader depth against the configured limit. It is balanced by the Depth
            // decrement before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A field whose key is missing keeps this default: zero seconds, a default DateTime,
            // an empty Guid, or a null link.
            var __LifeTimeSeconds__ = default(global::System.Int32);
            var __ValidTillUtc__ = default(global::System.DateTime);
            var __Token__ = default(global::System.Guid);
            var __Link__ = default(global::System.String);
            var __StateToken__ = default(global::System.Guid);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The cases are not in length order, which has no effect because the switch
                // selects on the exact length. Each key length here belongs to exactly one
                // expected key.
                switch (stringKey.Length)
                {
                    case 15:
                        // The fifteen-byte key is compared byte for byte with its span after the
                        // header byte is dropped. The sixteen-byte span therefore yields exactly
                        // fifteen bytes to compare.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_LifeTimeSeconds().Slice(1)))
                        {
                            __LifeTimeSeconds__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 474147942228UL)
                        {
                            __Token__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                            // continue skips the Skip below because this value has been consumed.
                            // A repeated key overwrites the earlier value.
                            continue;
                        }

                        break;
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ValidTillUtc().Slice(1)))
                        {
                            __ValidTillUtc__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 10:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_StateToken().Slice(1)))
                        {
                            __StateToken__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1802398028UL)
                        {
                            __Link__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Reached when a key's length or bytes match none of the expected keys. It
                // discards that key's value so the loop stays aligned.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenModel(__LifeTimeSeconds__, __ValidTillUtc__, __Token__, __Link__, __StateToken__);
            reader.Depth--;
            return ____result;
        }
    }
}
