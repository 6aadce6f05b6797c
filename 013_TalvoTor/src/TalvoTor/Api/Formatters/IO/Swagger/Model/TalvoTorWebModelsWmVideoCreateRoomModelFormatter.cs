/*
 * Converts a video room creation request between its object form and a two-entry MessagePack map
 * keyed by field name. Serialize writes each key as pre-encoded raw bytes followed by its value.
 * Deserialize accepts the entries in any order, picks a candidate field by key length, confirms
 * the exact key, and builds the model through its constructor once every entry is read.
 */
using MessagePack;
using MessagePack.Internal;
using System;
using System.Buffers;


namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmVideoCreateRoomModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsWmVideoCreateRoomModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmVideoCreateRoomModel>
        
    {
		
      
        /// <summary>
        /// Each span holds a key already encoded as a MessagePack string, header byte first, so
        /// Serialize can copy it with WriteRaw and Deserialize can compare against the bytes after
        /// the header.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }
   
        private static System.ReadOnlySpan<byte> GetSpan_AudioOnly() { return new byte[10] { 169, 65, 117, 100, 105, 111, 79, 110, 108, 121 }; }
        
        

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmVideoCreateRoomModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
                    // The count must equal the number of key/value pairs written below.
                    writer.WriteMapHeader(2);
         writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
                            writer.WriteRaw(GetSpan_AudioOnly());
                writer.Write(value.AudioOnly);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmVideoCreateRoomModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the options' limit; the
            // Depth decrement before returning undoes it, so the two must stay paired.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Wmid__ = default(string);
            var __AudioOnly__ = default(bool);

            // A key that never appears leaves its default (null Wmid, false AudioOnly), and a
            // repeated key overwrites the earlier value.
            for (int i = 0; i < length; i++)
            {
              
                        var __key__ = CodeGenHelpers.ReadStringSpan(ref reader);
            
                        switch (__key__.Length)
                        {
                            default:
                              // Unknown keys and failed key checks land here; Skip discards that
                              // entry's value so the next read starts at a key.
                              ERROR:
                            reader.Skip();
                            continue;
                                                  
                            case 4:
                                if(AutomataKeyGen.GetKey(ref __key__) != 1684630871ul) { goto ERROR; }
            
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 9:
                                // The stored span is 10 bytes, and Slice(1) drops the header byte
                                // to leave the 9 key bytes this case matched on length.
                                if(!global::System.MemoryExtensions.SequenceEqual<byte>(__key__, GetSpan_AudioOnly().Slice(1))) { goto ERROR; }
            
                                __AudioOnly__ = reader.ReadBoolean();
                                break;
                        }

                                    }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmVideoCreateRoomModel(__Wmid__, __AudioOnly__);
            reader.Depth--;
            return ____result;
        }

      
    }
    

}
