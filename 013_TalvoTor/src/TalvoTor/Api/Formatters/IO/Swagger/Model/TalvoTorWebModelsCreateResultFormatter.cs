/*
 * Converts a create result holding a single long Id to and from a one-entry MessagePack map. The
 * integer is written and read directly on the writer and reader, so unlike the other formatters
 * neither method asks the resolver for anything. Deserialize skips unknown keys and defaults Id to
 * zero when the key is absent.
 */
#pragma warning disable 168, 219, 162

using System;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCreateResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCreateResult>
    {
        static System.ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCreateResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                    writer.WriteNil();
                    return;
            }

            // There is exactly one pair, so the header count is 1.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Id());
            // Write(long) picks a compact integer form for the value, and ReadInt64 accepts any
            // integer form that fits in a long.
            writer.Write(value.Id);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCreateResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the depth, and the decrement after construction undoes it.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            var __Id__ = default(long);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        // The two-byte key is packed into one ulong and checked with a single
                        // comparison. A longer or different key has its value skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = reader.ReadInt64();
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCreateResult(__Id__);
            reader.Depth--;
            return ____result;
        }
    }
}
