/*
 * Writes and reads the transaction create result, an int SystemId and a long Id, as a two-entry
 * MessagePack map. Both values are primitives handled directly by the writer and reader, so
 * neither method fetches the resolver. Deserialize matches the eight-byte and two-byte names with
 * one GetKey comparison each, skips the values of other keys, and leaves missing values at zero.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTransactionCreateResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTransactionCreateResult>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_SystemId() { return new byte[]{168, 83, 121, 115, 116, 101, 109, 73, 100}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[]{162, 73, 100}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTransactionCreateResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Two pairs follow, and the header count must stay equal to them.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_SystemId());
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTransactionCreateResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises nesting depth with a limit check. The Depth decrement before the return
            // undoes it.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            var __SystemId__ = default(global::System.Int32);
            var __Id__ = default(global::System.Int64);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 8:
                        // An eight-byte name fills exactly one GetKey read, so one comparison is
                        // enough.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226427359605520723UL)
                        {
                            break;
                        }

                        __SystemId__ = reader.ReadInt32();
                        continue;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL)
                        {
                            break;
                        }

                        // Id is read as a 64-bit integer. SystemId above uses ReadInt32, which
                        // throws for values outside the 32-bit range.
                        __Id__ = reader.ReadInt64();
                        continue;
                    default:
                        break;
                }

                // Unmatched keys have their values skipped so the next key lines up.
                reader.Skip();
            }

            // Duplicate keys leave their last value, and absent keys pass zero.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTransactionCreateResult(__SystemId__, __Id__);
            reader.Depth--;
            return ____result;
        }
    }
}
