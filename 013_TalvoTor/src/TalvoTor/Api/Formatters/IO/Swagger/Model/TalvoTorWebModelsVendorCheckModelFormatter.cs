/*
 * Converts a TalvoTorWebModelsVendorCheckModel to and from a two-entry MessagePack map keyed by
 * its property names. Serialize writes the Int32 Type directly and the string Data through the
 * resolver's formatter. Deserialize accepts the two keys in any order, skips unknown ones and
 * builds the model from what it found.
 */
using MessagePack;
using System;
using System.Buffers;
using IO.Swagger.Model;

#pragma warning disable 219
#pragma warning disable 162

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsVendorCheckModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>
    {

        /// <summary>
        /// Each span is a complete MessagePack string for one key, which Serialize emits as-is with
        /// WriteRaw.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[5] { 164, 84, 121, 112, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Data() { return new byte[5] { 164, 68, 97, 116, 97 }; }



        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Two pairs follow; the count has to change with any added or removed property.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Type());
            writer.Write(value.Type);
            writer.WriteRaw(GetSpan_Data());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Data, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent keys leave Type at zero and Data null. A repeated key keeps its last value.
            var __Type__ = default(global::System.Int32);
            var __Data__ = default(global::System.String);

            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // Both names are four bytes long, so one GetKey number per name tells them
                        // apart. A key of any other length goes straight to Skip.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701869908UL:
                                __Type__ = reader.ReadInt32();
                                continue;
                            case 1635017028UL:
                                __Data__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                }

                // Discards the value of any unrecognized key so the loop stays aligned on the next
                // key.
                reader.Skip();
            }

            // The constructor takes Type first and then Data; Depth-- then undoes the DepthStep
            // taken on entry.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel(__Type__,__Data__);
            reader.Depth--;
            return ____result;
        }

    }
    
    
    

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 162
