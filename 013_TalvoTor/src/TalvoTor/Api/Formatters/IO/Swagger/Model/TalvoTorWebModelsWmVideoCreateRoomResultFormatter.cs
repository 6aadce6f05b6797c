/*
 * Converts a room creation result to and from a MessagePack map with a single string entry. The
 * key is stored pre-encoded so Serialize can emit it raw, while Deserialize scans every entry,
 * keeps only the one whose key matches and skips the rest.
 */
using MessagePack;
using MessagePack.Internal;
using System;
using System.Buffers;


namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmVideoCreateRoomResultFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsWmVideoCreateRoomResultFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmVideoCreateRoomResult>
        
    {
		
      
        /// <summary>
        /// The key with its MessagePack string header in front; only Serialize uses it, since
        /// Deserialize checks the key through a packed number instead.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_RoomId() { return new byte[7] { 166, 82, 111, 111, 109, 73, 100 }; }
        
        

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmVideoCreateRoomResult value, MessagePackSerializerOptions options)
        {
            // A null result is written as nil, which Deserialize turns back into null before
            // reading any map.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
                    writer.WriteMapHeader(1);
         writer.WriteRaw(GetSpan_RoomId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.RoomId, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmVideoCreateRoomResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                
                return null;
            }

            // Raises the nesting depth against the options' limit; the Depth decrement just before
            // returning restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __RoomId__ = default(string);

            for (int i = 0; i < length; i++)
            {
              
                        var __key__ = CodeGenHelpers.ReadStringSpan(ref reader);
            
                        switch (__key__.Length)
                        {
                            default:
                              ERROR:
                            reader.Skip();
                            continue;
                                                  
                            case 6:
                                // For a 6-byte key, GetKey packs the bytes into one number so a
                                // single comparison replaces a byte-by-byte check; a mismatch
                                // jumps to ERROR and its value is skipped.
                                if(AutomataKeyGen.GetKey(ref __key__) != 110266531409746ul) { goto ERROR; }
            
                                __RoomId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                        }

                                    }

            // If the key never appeared, RoomId stays null and the result is still built.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmVideoCreateRoomResult(__RoomId__);
            reader.Depth--;
            return ____result;
        }

      
    }
    

}
