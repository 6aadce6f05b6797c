/*
 * Converts the notifications count model to and from a MessagePack map keyed by property name,
 * with seven 32-bit integer values. Serialize writes each key from a stored, pre-encoded byte
 * span, followed by its value. Deserialize reads the keys in any order. It first branches on the
 * key's byte length, then checks the key's content, and builds the model through its
 * seven-argument constructor once the whole map has been read. Unrecognised keys are skipped, and
 * any expected key that is absent leaves its value at zero. Both directions share the key spans:
 * Serialize writes them whole, and Deserialize compares against them without their leading header
 * byte.
 */
using MessagePack;
using System;
using System.Buffers;
using System.Linq;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsNotificationsNotificationsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationsModel>
    {
        /// <summary>
        /// Each span holds a complete MessagePack string: one header byte carrying the length, then
        /// the key bytes. Changing a key means updating the span, the matching length case in
        /// Deserialize, and any packed-key constant used there.
        /// </summary>
        static System.ReadOnlySpan<byte> GetSpan_Transactions() => new byte[] { 172, 84, 114, 97, 110, 115, 97, 99, 116, 105, 111, 110, 115 };
        static System.ReadOnlySpan<byte> GetSpan_Messages() => new byte[] { 168, 77, 101, 115, 115, 97, 103, 101, 115 };
        static System.ReadOnlySpan<byte> GetSpan_MessagesV2() => new byte[] { 170, 77, 101, 115, 115, 97, 103, 101, 115, 86, 50 };
        static System.ReadOnlySpan<byte> GetSpan_IncomingInvoices() => new byte[] { 176, 73, 110, 99, 111, 109, 105, 110, 103, 73, 110, 118, 111, 105, 99, 101, 115 };
        static System.ReadOnlySpan<byte> GetSpan_RejectedInvoices() => new byte[] { 176, 82, 101, 106, 101, 99, 116, 101, 100, 73, 110, 118, 111, 105, 99, 101, 115 };
        static System.ReadOnlySpan<byte> GetSpan_CaldeTor() => new byte[] { 168, 87, 109, 69, 118, 101, 110, 116, 115 };
        static System.ReadOnlySpan<byte> GetSpan_Notifications() => new byte[] { 173, 78, 111, 116, 105, 102, 105, 99, 97, 116, 105, 111, 110, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as MessagePack nil, which Deserialize turns back into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            // The count must equal the seven key/value pairs written below; if a property is added
            // or removed without updating it, readers will mis-parse the map.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_Transactions());
            // writer.Write picks the smallest MessagePack integer form that holds the value, so
            // small counts take a single byte.
            writer.Write(value.Transactions);
            writer.WriteRaw(GetSpan_Messages());
            writer.Write(value.Messages);
            writer.WriteRaw(GetSpan_MessagesV2());
            writer.Write(value.MessagesV2);
            writer.WriteRaw(GetSpan_IncomingInvoices());
            writer.Write(value.IncomingInvoices);
            writer.WriteRaw(GetSpan_RejectedInvoices());
            writer.Write(value.RejectedInvoices);
            writer.WriteRaw(GetSpan_CaldeTor());
            writer.Write(value.CaldeTor);
            writer.WriteRaw(GetSpan_Notifications());
            writer.Write(value.Notifications);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil returns null before the depth counter is touched, so no matching decrement is
            // needed on this path.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the security limit in
            // the options is exceeded; the decrement before returning restores it.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            // Every field starts at zero, so a key missing from the payload leaves that count at
            // 0; a key that appears twice keeps its last value.
            var __Transactions__ = default(int);
            var __Messages__ = default(int);
            var __MessagesV2__ = default(int);
            var __IncomingInvoices__ = default(int);
            var __RejectedInvoices__ = default(int);
            var __CaldeTor__ = default(int);
            var __Notifications__ = default(int);

            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan yields only the key's bytes, without the MessagePack header, so
                // the length cases below are plain byte counts.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Unknown lengths and failed content checks both land here; Skip consumes the
                    // whole value that follows the key, keeping the reader aligned on the next
                    // pair.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 12:
                        // Slice(1) drops the stored header byte, so only the key bytes are
                        // compared.
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Transactions().Slice(1))) { goto FAIL; }

                        __Transactions__ = reader.ReadInt32();
                        continue;
                    case 8:
                        // Messages and CaldeTor are both eight bytes long, so the key value picks
                        // between them.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // GetKey packs up to eight key bytes into one ulong, so each case
                            // constant matches exactly one eight-byte key.
                            case 8315165955255919949UL: // Messages
                                __Messages__ = reader.ReadInt32();
                                continue;
                            case 8319395793715162455UL: // CaldeTor
                                __CaldeTor__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 10:
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_MessagesV2().Slice(1))) { goto FAIL; }

                        __MessagesV2__ = reader.ReadInt32();
                        continue;
                    case 16:
                        // For a sixteen-byte key, GetKey consumes the first eight bytes and
                        // advances stringKey, so this switch separates the two keys by their first
                        // half.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7453010352085888585UL: // IncomingInvoices
                                // The second GetKey reads the remaining eight bytes. Both branches
                                // compare against the same constant because the two keys end in
                                // the same bytes.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8315161591502237257UL) { goto FAIL; }

                                __IncomingInvoices__ = reader.ReadInt32();
                                continue;
                            case 7234316346692625746UL: // RejectedInvoices
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8315161591502237257UL) { goto FAIL; }

                                __RejectedInvoices__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 13:
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Notifications().Slice(1))) { goto FAIL; }

                        __Notifications__ = reader.ReadInt32();
                        continue;
                }
            }

            // Values reach the constructor in the same order that Serialize writes the keys.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationsModel(__Transactions__, __Messages__, __MessagesV2__, __IncomingInvoices__, __RejectedInvoices__, __CaldeTor__, __Notifications__);
            // Undoes the DepthStep above; it is reached only when every pair has been read without
            // throwing.
            reader.Depth--;
            return ____result;
        }
    }

}
