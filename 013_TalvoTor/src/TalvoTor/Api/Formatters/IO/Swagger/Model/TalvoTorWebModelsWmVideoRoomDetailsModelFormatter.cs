/*
 * Converts room details between the object model and a four-entry MessagePack map holding a Guid,
 * a nullable double and two strings. Serialize writes the keys in a fixed order from pre-encoded
 * raw spans and hands each value to the resolver's formatter for its type, so the options'
 * resolver must supply formatters for Guid, double? and string. Deserialize accepts the entries in
 * any order, dispatches on key length, verifies the exact key, skips anything it does not
 * recognise, then passes all four values to the constructor.
 */
using MessagePack;
using MessagePack.Internal;
using System;
using System.Buffers;


namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmVideoRoomDetailsModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsWmVideoRoomDetailsModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmVideoRoomDetailsModel>
        
    {
		
      
        /// <summary>
        /// Each key is kept with its MessagePack string header in front, so Serialize copies it as
        /// is and Deserialize compares only the bytes after the first.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
   
        private static System.ReadOnlySpan<byte> GetSpan_TimeTaken() { return new byte[10] { 169, 84, 105, 109, 101, 84, 97, 107, 101, 110 }; }
   
        private static System.ReadOnlySpan<byte> GetSpan_Status() { return new byte[7] { 166, 83, 116, 97, 116, 117, 115 }; }
   
        private static System.ReadOnlySpan<byte> GetSpan_RoomType() { return new byte[9] { 168, 82, 111, 111, 109, 84, 121, 112, 101 }; }
        
        

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmVideoRoomDetailsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
                    // Four pairs follow; the header count and the pairs written must change
                    // together.
                    writer.WriteMapHeader(4);
         writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.Name, options);
                            writer.WriteRaw(GetSpan_TimeTaken());
            // Going through the Nullable<double> formatter lets a TimeTaken without a value
            // round-trip as nil.
            formatterResolver.GetFormatterWithVerify<System.Nullable<double>>().Serialize(ref writer, value.TimeTaken, options);
                            writer.WriteRaw(GetSpan_Status());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Status, options);
                            writer.WriteRaw(GetSpan_RoomType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.RoomType, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmVideoRoomDetailsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Entries absent from the input keep these defaults, and the constructor receives them
            // unchanged, so a missing TimeTaken arrives as null and missing strings as null.
            var __Name__ = default(System.Guid);
            var __TimeTaken__ = default(System.Nullable<double>);
            var __Status__ = default(string);
            var __RoomType__ = default(string);

            for (int i = 0; i < length; i++)
            {
              
                        var __key__ = CodeGenHelpers.ReadStringSpan(ref reader);
            
                        // The four keys have distinct lengths (4, 9, 6, 8), so the length alone
                        // selects one candidate and a single check settles it; a new field sharing
                        // a length would need both checks inside one case.
                        switch (__key__.Length)
                        {
                            default:
                              ERROR:
                            reader.Skip();
                            continue;
                                                  
                            case 4:
                                // GetKey packs the key bytes into one number compared with a
                                // constant; on a mismatch control jumps to ERROR and the value is
                                // skipped.
                                if(AutomataKeyGen.GetKey(ref __key__) != 1701667150ul) { goto ERROR; }
            
                                __Name__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                                break;
                            case 9:
                                // The 10-byte stored span minus its header byte gives the 9 bytes
                                // compared here, instead of the packed-number check used for the
                                // shorter keys.
                                if(!global::System.MemoryExtensions.SequenceEqual<byte>(__key__, GetSpan_TimeTaken().Slice(1))) { goto ERROR; }
            
                                __TimeTaken__ = formatterResolver.GetFormatterWithVerify<System.Nullable<double>>().Deserialize(ref reader, options);
                                break;
                            case 6:
                                if(AutomataKeyGen.GetKey(ref __key__) != 126948300911699ul) { goto ERROR; }
            
                                __Status__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 8:
                                // Eight bytes still fit one ulong, so this single packed
                                // comparison covers the whole key.
                                if(AutomataKeyGen.GetKey(ref __key__) != 7309475598742548306ul) { goto ERROR; }
            
                                __RoomType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                        }

                                    }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmVideoRoomDetailsModel(__Name__, __TimeTaken__, __Status__, __RoomType__);
            // Undoes the DepthStep taken before the map was read.
            reader.Depth--;
            return ____result;
        }

      
    }
    

}
