/*
 * Converts a QR token state model to and from a three-entry MessagePack map with string keys.
 * Serialize writes the lifetime and validity flag directly and sends the DateTime through the
 * resolver's formatter. Deserialize accepts the entries in any order and matches keys by byte
 * length. The two longer keys are checked by byte comparison with their spans and the shorter one
 * by a computed numeric key. Unknown entries are skipped, and the values are passed to the model's
 * constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;

    public sealed class TalvoTorWebModelsUserDevicesQrTokenStateModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenStateModel>
    {
        /// <summary>
        /// These two key spans hold the same bytes as the matching spans in the QR token model
        /// formatter, so both models encode those two fields under identical keys.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_LifeTimeSeconds() { return new byte[16] { 175, 76, 105, 102, 101, 84, 105, 109, 101, 83, 101, 99, 111, 110, 100, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ValidTillUtc() { return new byte[13] { 172, 86, 97, 108, 105, 100, 84, 105, 108, 108, 85, 116, 99 }; }
        private static System.ReadOnlySpan<byte> GetSpan_IsValid() { return new byte[8] { 167, 73, 115, 86, 97, 108, 105, 100 }; }

        /// <summary>
        /// A null model becomes nil, which Deserialize returns as null.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenStateModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must stay equal to the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_LifeTimeSeconds());
            writer.Write(value.LifeTimeSeconds);
            writer.WriteRaw(GetSpan_ValidTillUtc());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.ValidTillUtc, options);
            writer.WriteRaw(GetSpan_IsValid());
            writer.Write(value.IsValid);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenStateModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Increments reader depth within the configured limit. The decrement at the end undoes
            // it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing key leaves its field at this default: zero seconds, a default DateTime, or
            // false.
            var __LifeTimeSeconds__ = default(global::System.Int32);
            var __ValidTillUtc__ = default(global::System.DateTime);
            var __IsValid__ = default(global::System.Boolean);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 15:
                        // The key bytes are compared with the span after its header byte is
                        // removed, so only an exact fifteen-byte match is accepted.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_LifeTimeSeconds().Slice(1)))
                        {
                            __LifeTimeSeconds__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28263411881505609UL)
                        {
                            __IsValid__ = reader.ReadBoolean();
                            // continue bypasses Skip because the boolean has already been read.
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
                }

                // Reached for unknown keys. It discards their values so the next key is read
                // correctly.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenStateModel(__LifeTimeSeconds__, __ValidTillUtc__, __IsValid__);
            reader.Depth--;
            return ____result;
        }
    }
}
