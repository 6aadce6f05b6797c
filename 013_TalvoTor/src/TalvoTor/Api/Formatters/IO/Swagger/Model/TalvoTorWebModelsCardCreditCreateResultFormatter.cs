/*
 * Turns the credit creation result, made of a bool, an int and a long, into MessagePack and back.
 * Keys are written in one fixed order from the stored spans. Reading checks each key's byte length
 * first and then its content, so the order on the wire does not matter. Nil becomes a null result
 * in both directions.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    using MessagePack.Internal;

    /// <summary>
    /// Formatter for TalvoTorWebModelsCardCreditCreateResult. It uses a three-entry map keyed by
    /// property name.
    /// </summary>
    public sealed class TalvoTorWebModelsCardCreditCreateResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardCreditCreateResult>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardCreditCreateResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_PreviousInvoiceNotPaid());
            writer.Write(value.PreviousInvoiceNotPaid);
            writer.WriteRaw(GetSpan_SystemId());
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCardCreditCreateResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and fails once it exceeds the limit in
            // the security options. The Depth-- after construction restores it for the caller.
            options.Security.DepthStep(ref reader);
            // The loop below runs once per pair, so a zero-length map yields a result built from
            // false, 0 and 0.
            var length = reader.ReadMapHeader();
                    var __PreviousInvoiceNotPaid__ = default(bool);
                    var __SystemId__ = default(int);
                    var __Id__ = default(long);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                
                switch (stringKey.Length)
                {
                    // This key is longer than eight bytes, so it is compared with SequenceEqual.
                    // Slice(1) drops the span's first byte, the string header, because stringKey
                    // holds only the content bytes.
                    case 22:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PreviousInvoiceNotPaid().Slice(1)))
                        {
                            __PreviousInvoiceNotPaid__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                        
                    // AutomataKeyGen.GetKey packs a key of at most eight bytes into one ulong, so
                    // a single integer comparison stands in for a byte-by-byte check.
                    case 8:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 7226427359605520723UL)
                        {
                            __SystemId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                        
                    case 2:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            // ReadInt64 accepts any encoded integer that fits in a long, so
                            // smaller integer encodings are read here as well.
                            __Id__ = reader.ReadInt64();
                            continue;
                        }
                        break;
                }

                // Discards the value of an unmatched key so the reader stays aligned on key/value
                // pairs.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardCreditCreateResult(__PreviousInvoiceNotPaid__, __SystemId__, __Id__);
            reader.Depth--;
            return ____result;
        }

        private static ReadOnlySpan<byte> GetSpan_PreviousInvoiceNotPaid() => new byte[] { 182, 80, 114, 101, 118, 105, 111, 117, 115, 73, 110, 118, 111, 105, 99, 101, 78, 111, 116, 80, 97, 105, 100 };
        private static ReadOnlySpan<byte> GetSpan_SystemId() => new byte[] { 168, 83, 121, 115, 116, 101, 109, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
    }
}
