/*
 * Converts the geo-data model to and from a two-entry MessagePack map keyed by property names.
 * Both members are ints, so Serialize writes them directly and needs no resolver. Deserialize
 * matches each key by length and then by a single GetKey value, skips the value of any unknown
 * key, and passes the two results to the constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayGeoDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData>
    {
        /// <summary>
        /// The first byte of each span is a header; the remaining 7 and 6 key bytes match cases 7
        /// and 6 in Deserialize.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Country() { return new byte[8] { 167, 67, 111, 117, 110, 116, 114, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Region() { return new byte[7] { 166, 82, 101, 103, 105, 111, 110 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData value, global::MessagePack.MessagePackSerializerOptions options)
        {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

            
            // The count 2 must stay equal to the number of key/value pairs written after it.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Country());
            writer.Write(value.Country);
            writer.WriteRaw(GetSpan_Region());
            writer.Write(value.Region);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil token becomes null, which mirrors Serialize writing nil for a null value.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the nesting depth and is balanced by the Depth-- before the return.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            var __Country__ = default(global::System.Int32);
            var __Region__ = default(global::System.Int32);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        
                // Skip consumes the value of an unmatched key so the loop stays aligned on the
                // next key.
                FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // Both keys are at most eight bytes long, so one GetKey call consumes a
                        // key whole. This one-case switch behaves the same as the if test used for
                        // case 6.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 34184316576952131UL:
                            __Country__ = reader.ReadInt32();
                            continue;
                        }
                        goto FAIL;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 121424788809042UL) goto FAIL;
                        __Region__ = reader.ReadInt32();
                        continue;
                }
            }

            // A key missing from the input leaves that int at 0.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData(__Country__, __Region__);

            reader.Depth--;
            return ____result;
        }
    }

}
