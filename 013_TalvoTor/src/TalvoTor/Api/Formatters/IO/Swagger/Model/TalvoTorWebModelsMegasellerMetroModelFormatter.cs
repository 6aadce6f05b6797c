/*
 * Converts the metro model to and from a two-entry MessagePack map with Id and Name keys.
 * Serialize writes nil for a null model, otherwise the map. Deserialize identifies each key by its
 * length and a single GetKey comparison, skips the values of unknown keys, and builds the model
 * from the collected values.
 */
using System;
using MessagePack;



namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMegasellerMetroModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerMetroModel>
    {
        // Id
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        // Name
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMegasellerMetroModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Must match the two key/value pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMegasellerMetroModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the options' security limit. The Depth-- before the
            // return restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
			var __Id__ = default(int);
			var __Name__ = default(string);
			// Keys may arrive in any order, and for a repeated key the last value wins.
			for (int i = 0; i < length; i++)
			{
			    var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
			    switch (stringKey.Length)
			    {
			        default:
			        FAIL:
			            reader.Skip();
			            continue;
			        case 2:
			            // Both keys fit in a single GetKey chunk, so one comparison per length
			            // checks the whole key.
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;
			            __Id__ = reader.ReadInt32();
			            continue;
			        case 4:
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) goto FAIL;
			            __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			    }
			}
			
			// A missing Id leaves 0 and a missing Name leaves null.
			var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMegasellerMetroModel(__Id__, __Name__);
			reader.Depth--;
			return ____result;
        }
    }
}
