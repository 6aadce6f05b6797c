/*
 * Converts the create-event model to and from a MessagePack map of four named entries: text, file
 * list, group and a nested geo model. Serialize copies each pre-encoded key span and then writes
 * the value with the formatter the resolver returns for its type. Deserialize reads the keys in
 * whatever order they arrive, choosing a branch by key length and then by the packed key bytes.
 * Once the map has been read, it passes the collected values to the model's constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorCreateEventModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateEventModel>
    {
        // string Text
        // List<string> Files
        // string Group
        // TalvoTorWebModelsCaldeTorPostEventGeoFormModel Geo


        private static System.ReadOnlySpan<byte> GetSpan_Text() { return new byte[] { 164, 84, 101, 120, 116 }; }
        /// <summary>
        /// As with the Text span, each span is a header byte followed by the key bytes, copied raw
        /// by Serialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Files() { return new byte[] { 165, 70, 105, 108, 101, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Group() { return new byte[] { 165, 71, 114, 111, 117, 112 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Geo() { return new byte[] { 163, 71, 101, 111 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateEventModel value, MessagePackSerializerOptions options)
        {
    		if (value == null)
    		{
    			writer.WriteNil();
    			return;
    		}
            
            IFormatterResolver formatterResolver = options.Resolver;
    		// Every key is written regardless of its value, so the header count stays 4 and must
    		// match the four pairs below.
    		writer.WriteMapHeader(4);
    		writer.WriteRaw(GetSpan_Text());
    		formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
    		writer.WriteRaw(GetSpan_Files());
    		formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<string>>().Serialize(ref writer, value.Files, options);
    		writer.WriteRaw(GetSpan_Group());
    		formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Group, options);
    		writer.WriteRaw(GetSpan_Geo());
    		// The nested geo model is written by whatever formatter the resolver holds for its
    		// type, so its encoding depends on that registration.
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel>().Serialize(ref writer, value.Geo, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateEventModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }
            
            // DepthStep raises the reader's depth and throws past the configured limit, guarding
            // against deep nesting. The decrement before the return balances it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
			int length = reader.ReadMapHeader();
			// Absent keys leave these defaults, for example a map without Geo yields a null Geo. A
			// repeated key keeps its last value.
			string __Text__ = default;
			System.Collections.Generic.List<string> __Files__ = default;
			string __Group__ = default;
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel __Geo__ = default;
			
			for (int i = 0; i < length; i++)
			{
			    var key = CodeGenHelpers.ReadStringSpan(ref reader);
			    
			    switch (key.Length)
			    {
			        default:
			            reader.Skip();
			            continue;
					case 4:
			            if(AutomataKeyGen.GetKey(ref key) != 1954047316UL) { reader.Skip(); continue; }
			            __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
					case 5:
					    // Group and Files are both five bytes long, so after the length branch a
					    // nested switch on the packed key picks between them, and any other
					    // five-byte key is skipped. Every path in the inner switch ends in
					    // continue, so control never falls into case 3.
					    switch (AutomataKeyGen.GetKey(ref key))
					    {
					        default:
					            reader.Skip();
					            continue;

					        case 483006575175UL: 
					            __Group__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
					            continue;

					        case 495622842694UL: 
					            __Files__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
					            continue;
					        
					    }
			        
					case 3:
			            // A three-byte key fits in one packed value, so one comparison decides it.
			            if(AutomataKeyGen.GetKey(ref key) != 7300423UL) { reader.Skip(); continue; }
			            __Geo__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel>().Deserialize(ref reader, options);
			            continue;
			    }
			}

			// Arguments follow the constructor's parameter order, not the order of keys on the
			// wire, which may arrive in any sequence.
			var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateEventModel(__Text__, __Files__, __Group__, __Geo__);
            reader.Depth--;
            return ____result;
        }
    }
}
