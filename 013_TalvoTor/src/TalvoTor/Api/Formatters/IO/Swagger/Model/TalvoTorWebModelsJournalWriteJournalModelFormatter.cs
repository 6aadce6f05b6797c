/*
 * Converts journal-write models to and from MessagePack maps with three entries keyed by property
 * name. Serialize writes Message through the string formatter, Data through the resolver's
 * Dictionary<string, string> formatter as a nested map, and Type as a plain integer. Deserialize
 * reads entries in any order, matches the two 4-byte keys and the one 7-byte key by their packed
 * bytes, skips anything else, and passes the results to the model's constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;
    
    
    /// <summary>
    /// TalvoTorWebModelsJournalWriteJournalModel Formatter
    /// </summary>
    public sealed class TalvoTorWebModelsJournalWriteJournalModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsJournalWriteJournalModel>
    {
        
        /// <summary>
        /// Key bytes with the string header included, so WriteRaw can emit them unchanged.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Message()
        {
            return new byte[] {
                    167,
                    77,
                    101,
                    115,
                    115,
                    97,
                    103,
                    101};
        }
        /// <summary>
        /// The Data and Type keys have the same length, so when reading they share the length-4
        /// branch.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Data()
        {
            return new byte[] {
                    164,
                    68,
                    97,
                    116,
                    97};
        }
        private static System.ReadOnlySpan<byte> GetSpan_Type()
        {
            return new byte[] {
                    164,
                    84,
                    121,
                    112,
                    101};
        }
        
        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsJournalWriteJournalModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            IFormatterResolver formatterResolver = options.Resolver;
            // The count 3 must equal the number of key/value pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Message());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Message, options);
            writer.WriteRaw(GetSpan_Data());
            // The resolver's dictionary formatter writes Data as a nested map, and writes nil if
            // Data is null.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<string, string>>().Serialize(ref writer, value.Data, options);
            writer.WriteRaw(GetSpan_Type());
            // Type is a plain int, so the writer encodes it directly in its smallest integer form.
            writer.Write(value.Type);
        }
        
        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsJournalWriteJournalModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil payload returns null before any depth change.
            if (reader.TryReadNil())
            {
                return null;
            }
            
            // Counts this map toward the nesting limit in options; the decrement before returning
            // undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __Message__ = default;
            // If absent from the input, Data stays null and Type stays 0.
            System.Collections.Generic.Dictionary<string, string> __Data__ = default;
            int __Type__ = default(int);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // Both 4-byte keys fit in one packed value, so one switch on it chooses
                        // between them.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1635017028UL: 
                                __Data__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<string, string>>().Deserialize(ref reader, options);
                                continue;
                            case 1701869908UL: 
                                __Type__ = reader.ReadInt32();
                                continue;
                            default: 
                                break;
                        }
                    
                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28542640894207309UL)
                        {
                            __Message__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                }
                
                // Unknown or mismatched keys reach this point, and their values are skipped to
                // keep the reader aligned.
                reader.Skip();
            }
            
            var __result = new global::IO.Swagger.Model.TalvoTorWebModelsJournalWriteJournalModel(__Message__, __Data__, __Type__);
            // Restores the depth raised by DepthStep.
            reader.Depth--;
            return __result;
        }
    }
}
