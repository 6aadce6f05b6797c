/*
 * Converts the location model, an int country id plus a list of nullable int region ids, to and
 * from a two-entry MessagePack map. Serialize writes the int directly and passes the list to a
 * resolver formatter. Deserialize matches the 9-byte key byte for byte and the 7-byte key with one
 * GetKey value, skipping the values of unknown keys. It then builds the model through its
 * constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;
using System.Collections.Generic;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayLocationModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayLocationModel>
    {
        /// <summary>
        /// The 10- and 8-byte spans each carry one header byte, leaving 9 and 7 key bytes for cases
        /// 9 and 7 in Deserialize.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_CountryId() { return new byte[10] { 169, 67, 111, 117, 110, 116, 114, 121, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Regions() { return new byte[8] { 167, 82, 101, 103, 105, 111, 110, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayLocationModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

            
            // The resolver supplies the formatter for the list of nullable ints;
            // GetFormatterWithVerify fails if none is registered.
            var formatterResolver = options.Resolver;
            // The count 2 must equal the number of pairs that follow.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_CountryId());
            writer.Write(value.CountryId);
            writer.WriteRaw(GetSpan_Regions());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>>().Serialize(ref writer, value.Regions, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayLocationModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil input returns null without reading a map.
            if (reader.TryReadNil())
            {
                return null;
            }

            // This depth increment is paired with the Depth-- before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __CountryId__ = default(global::System.Int32);
            var __Regions__ = default(global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        
                // The value of an unmatched key is skipped so the loop stays aligned on keys.
                FAIL:
                        reader.Skip();
                        continue;
                    case 9:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CountryId().Slice(1))) goto FAIL;
                        __CountryId__ = reader.ReadInt32();
                        continue;
                    case 7:
                        // Seven bytes fit in one GetKey value, so one comparison checks the whole
                        // key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32491047110534482UL) goto FAIL;
                        __Regions__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::System.Nullable<global::System.Int32>>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A missing CountryId key gives 0, and a missing Regions key gives a null list.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayLocationModel(__CountryId__, __Regions__);

            reader.Depth--;
            return ____result;
        }
    }

}
