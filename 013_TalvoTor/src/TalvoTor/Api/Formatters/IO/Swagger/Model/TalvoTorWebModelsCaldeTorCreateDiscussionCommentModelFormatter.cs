/*
 * Converts the create-comment model to and from a MessagePack map with three entries keyed by
 * property name. Serialize writes each key as a pre-encoded byte span, then its value. Deserialize
 * accepts the keys in any order, branching first on key length and then on the packed key bytes.
 * It collects the values in locals and passes them to the model's constructor after the whole map
 * has been read. The resolver in the options supplies the formatters for the string and list
 * values.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorCreateDiscussionCommentModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel>
    {
        // string Text
        // List<string> Files
        // int ParentId


        private static System.ReadOnlySpan<byte> GetSpan_Text() { return new byte[] { 164, 84, 101, 120, 116 }; }
        /// <summary>
        /// Like the span above, each span holds one map key already encoded as a header byte
        /// followed by the key bytes. Serialize can therefore copy the key with WriteRaw instead of
        /// encoding the string on every call.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Files() { return new byte[] { 165, 70, 105, 108, 101, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ParentId() { return new byte[] { 168, 80, 97, 114, 101, 110, 116, 73, 100 }; }

        /// <summary>
        /// A null model is written as nil. Otherwise the map header count must equal the number of
        /// key/value pairs written after it, so adding or removing a property means changing both.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel value, MessagePackSerializerOptions options)
        {
    		if (value == null)
    		{
    			writer.WriteNil();
    			return;
    		}
            
            IFormatterResolver formatterResolver = options.Resolver;
    		writer.WriteMapHeader(3);
    		writer.WriteRaw(GetSpan_Text());
    		formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
    		writer.WriteRaw(GetSpan_Files());
    		formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<string>>().Serialize(ref writer, value.Files, options);
    		writer.WriteRaw(GetSpan_ParentId());
    		// ParentId is a plain int, so it is written directly instead of through a resolver
    		// lookup.
    		writer.Write(value.ParentId);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }
            
            // DepthStep raises the reader's depth and throws once it passes the configured limit,
            // which bounds recursion on deeply nested input. The decrement just before the return
            // undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
			int length = reader.ReadMapHeader();
			// Keys absent from the map leave these defaults, so a missing Text gives null and a
			// missing ParentId gives 0. A key seen twice keeps its last value.
			string __Text__ = default;
			System.Collections.Generic.List<string> __Files__ = default;
			int __ParentId__ = default;
			
			for (int i = 0; i < length; i++)
			{
			    var key = CodeGenHelpers.ReadStringSpan(ref reader);
			    
			    // Switching on length first means a key is compared only against known keys of the
			    // same length. Unknown keys, and keys of other lengths, have their value skipped
			    // so the reader stays aligned on the next key.
			    switch (key.Length)
			    {
			        default:
			            reader.Skip();
			            continue;
					case 4:
			            // GetKey packs up to eight key bytes into one ulong so a single comparison
			            // decides the match. A four-byte key that differs is skipped.
			            if(AutomataKeyGen.GetKey(ref key) != 1954047316UL) { reader.Skip(); continue; }
			            __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
					case 5:
			            if(AutomataKeyGen.GetKey(ref key) != 495622842694UL) { reader.Skip(); continue; }
			            __Files__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
			            continue;
					case 8:
			            if(AutomataKeyGen.GetKey(ref key) != 7226435094589890896UL) { reader.Skip(); continue; }
			            __ParentId__ = reader.ReadInt32();
			            continue;
			    }
			}

			// The model is built only after the loop because all values go to its constructor.
			var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel(__Text__, __Files__, __ParentId__);
            reader.Depth--;
            return ____result;
        }
    }
}
