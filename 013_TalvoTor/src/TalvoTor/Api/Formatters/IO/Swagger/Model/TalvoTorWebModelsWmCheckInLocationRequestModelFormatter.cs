/*
 * Converts the location request model, one string and one int, to and from a two-entry MessagePack
 * map keyed by property name. Serialize writes both keys in a fixed order. Deserialize accepts
 * either order, tells the two four-byte keys apart with a single GetKey value, skips any other
 * key, and uses defaults for keys that are absent.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using global::IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmCheckInLocationRequestModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInLocationRequestModel>
    {
        
        
        /// <summary>
        /// Pre-encoded keys: a MessagePack string header byte followed by the key bytes, written
        /// verbatim by WriteRaw.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[]{164,87,109,105,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_Kind() { return new byte[]{164,75,105,110,100}; }
        
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInLocationRequestModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // Must stay equal to the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Kind());
            // Kind is written as a compact MessagePack integer and read back with ReadInt32, which
            // throws if the stored value does not fit in an int.
            writer.Write(value.Kind);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInLocationRequestModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the options' limit; paired with the Depth-- before
            // the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __Wmid__ = default(string);
            int __Kind__ = default(int);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The switch on key length lets only four-byte keys reach a comparison; any other
                // length skips its value.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // Both keys are four bytes long, so one GetKey value selects between them.
                        // A four-byte key matching neither goes to FAIL, and its value is skipped.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL: 
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 1684957515UL: 
                                __Kind__ = reader.ReadInt32();
                                break;
                            default: 
                                goto FAIL;
                        }
                        
                        break;
                }
            }
            
            // Absent keys leave Wmid null and Kind zero.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInLocationRequestModel(__Wmid__, __Kind__);
            reader.Depth--;
            return ____result;
        }
    }
    

}
