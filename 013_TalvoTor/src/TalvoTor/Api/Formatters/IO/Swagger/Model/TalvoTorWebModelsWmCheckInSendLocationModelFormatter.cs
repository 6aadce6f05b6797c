/*
 * Converts the send-location model to and from a six-entry MessagePack map keyed by property name.
 * Two integers are written directly and three strings through the resolver's string formatter. The
 * Point goes through whatever formatter the resolver returns for the check-point type, which nests
 * a full check-point map inside this one. Deserialize accepts keys in any order, narrows each key
 * by length and then by its bytes, skips unknown keys, and builds the model through its
 * constructor from whatever was found.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using global::IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmCheckInSendLocationModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSendLocationModel>
    {
        
        
        /// <summary>
        /// The Kind and Wmid spans are byte-identical to those in the location request formatter,
        /// and Deserialize matches them with the same GetKey constants used there.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Kind() { return new byte[]{164,75,105,110,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_RequestId() { return new byte[]{169,82,101,113,117,101,115,116,73,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[]{164,87,109,105,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_Point() { return new byte[]{165,80,111,105,110,116}; }
        private static System.ReadOnlySpan<byte> GetSpan_Address() { return new byte[]{167,65,100,100,114,101,115,115}; }
        private static System.ReadOnlySpan<byte> GetSpan_FileId() { return new byte[]{166,70,105,108,101,73,100}; }
        
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSendLocationModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // Must equal the six pairs written below.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Kind());
            // Kind is an int and RequestId a long; both use the writer's compact integer encoding.
            writer.Write(value.Kind);
            writer.WriteRaw(GetSpan_RequestId());
            writer.Write(value.RequestId);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Point());
            // With the check-point formatter in this document, a null Point becomes nil and a
            // present one becomes a seventeen-entry nested map.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint>().Serialize(ref writer, value.Point, options);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_FileId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FileId, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSendLocationModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // A nested Point read through the check-point formatter in this document steps the
            // depth again, so it counts one level deeper against the same limit.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            int __Kind__ = default(int);
            long __RequestId__ = default(long);
            string __Wmid__ = default(string);
            global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint __Point__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint);
            string __Address__ = default(string);
            string __FileId__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Unknown key lengths and failed matches skip the value that follows, keeping
                    // the reader aligned on the next key.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // Kind and Wmid are both four bytes long, so one GetKey value tells them
                        // apart; any other four-byte key is skipped.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684957515UL: 
                                __Kind__ = reader.ReadInt32();
                                break;
                            case 1684630871UL: 
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            default: 
                                goto FAIL;
                        }
                        
                        break;
                    case 9:
                        // RequestId is the only nine-byte key and is compared in full with its
                        // span minus the header byte.
                        if (!System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_RequestId().Slice(1)))
                        {
                            goto FAIL;
                        }
                        
                        // ReadInt64 accepts any MessagePack integer that fits in a long.
                        __RequestId__ = reader.ReadInt64();
                        break;
                    case 5:
                        // Five-, seven- and six-byte keys each fit one GetKey value, so a single
                        // inequality test confirms the only key of that length.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)500068609872UL)) goto FAIL;
                        // The nested map is consumed entirely by the check-point deserializer,
                        // leaving the reader at the next key of this map.
                        __Point__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint>().Deserialize(ref reader, options);
                        break;
                    case 7:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)32496501869798465UL)) goto FAIL;
                        __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        break;
                    case 6:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)110266396993862UL)) goto FAIL;
                        __FileId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        break;
                }
            }
            
            // Absent keys give Kind 0, RequestId 0 and null for Wmid, Point, Address and FileId.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSendLocationModel(__Kind__, __RequestId__, __Wmid__, __Point__, __Address__, __FileId__);
            // Undoes the DepthStep increment before the model is returned.
            reader.Depth--;
            return ____result;
        }
    }
    

}
