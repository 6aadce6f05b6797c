/*
 * Converts a chat state holding a single MaxReadMsgId number to and from a one-entry MessagePack
 * map. Serialize writes the key from its precomputed span and the value directly. Deserialize
 * scans the map for that key and skips anything else.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

#pragma warning disable 612, 618, 414, 219, 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMessagesChatStateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatStateModel>
    {

        // System.Int64 MaxReadMsgId
        private static System.ReadOnlySpan<byte> GetSpan_MaxReadMsgId() { return new byte[13] { 172, 77, 97, 120, 82, 101, 97, 100, 77, 115, 103, 73, 100 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatStateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // No resolver is read in this formatter, because the only value is a long written by
            // the writer itself.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_MaxReadMsgId());
            writer.Write(value.MaxReadMsgId);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatStateModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth and throws past the limit in options.Security. The decrement
            // before the return balances it.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            var __MaxReadMsgId__ = default(long);

            // If the key is missing or the map is empty, MaxReadMsgId comes back as 0.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 12:
                        // Twelve bytes exceed one GetKey number, so the key is compared whole with
                        // the stored span minus its leading header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_MaxReadMsgId().Slice(1))) { goto FAIL; }

                        // ReadInt64 throws if the value is not an integer that fits in a long.
                        __MaxReadMsgId__ = reader.ReadInt64();
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatStateModel(__MaxReadMsgId__);
            // Reached only on the normal path, restoring the depth taken by DepthStep.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 612, 618, 414, 219, 168
