/*
 * Converts the credit model, which holds two int values, to and from MessagePack. Serialize writes
 * nil for a null model; otherwise it writes a map header and then each stored key span followed by
 * its value. Deserialize collects the values in locals as their keys arrive and builds the model
 * through its two-argument constructor only after the whole map is read.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    using MessagePack.Internal;

    /// <summary>
    /// Formatter for TalvoTorWebModelsCardCreditCardCreditModel. It writes a two-entry map keyed by
    /// property name, and reads that map back in any key order.
    /// </summary>
    public sealed class TalvoTorWebModelsCardCreditCardCreditModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardCreditCardCreditModel>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardCreditCardCreditModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The count must equal the number of key/value pairs written below; any other number
            // would make readers misparse whatever follows this object.
            writer.WriteMapHeader(2);
            // WriteRaw copies the bytes unchanged, so each key span must be a complete encoded
            // string, header included.
            writer.WriteRaw(GetSpan_Amount());
            writer.Write(value.Amount);
            writer.WriteRaw(GetSpan_Type());
            writer.Write(value.Type);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCardCreditCardCreditModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
                    // Keys absent from the payload keep these defaults, so an empty map produces a
                    // model built from 0 and 0.
                    var __Amount__ = default(int);
                var __Type__ = default(int);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                
                // Keys are split by byte length first, so the packed-key comparison only runs
                // against names of that length.
                switch (stringKey.Length)
                {
                    case 6:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                        
                    case 4:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 1701869908UL)
                        {
                            __Type__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                }

                // Reached for any unknown key, including a same-length key whose content differs.
                // Skip consumes its value so the next pass starts at a key. A repeated known key
                // overwrites the earlier value.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardCreditCardCreditModel(__Amount__, __Type__);
            reader.Depth--;
            return ____result;
        }

        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };
    }
}
