/*
 * Converts the discussion init model, a pair of nested models, to and from a two-entry MessagePack
 * map keyed by property name. Serialize writes each pre-encoded key followed by the nested model,
 * using the formatter the resolver returns for its type. Deserialize reads the two keys in any
 * order, separating them by length because one is four bytes and the other five. It then builds
 * the model from whatever values it found.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorDiscussionInitDataModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussionInitDataModel>
    {
        // TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel News
        // TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel Stats


        private static System.ReadOnlySpan<byte> GetSpan_News() { return new byte[] { 164, 78, 101, 119, 115 }; }
        /// <summary>
        /// Each span is a header byte followed by the key bytes, copied raw into the output by
        /// Serialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Stats() { return new byte[] { 165, 83, 116, 97, 116, 115 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussionInitDataModel value, MessagePackSerializerOptions options)
        {
    		if (value == null)
    		{
    			writer.WriteNil();
    			return;
    		}
            
            IFormatterResolver formatterResolver = options.Resolver;
    		// The count 2 must match the two key/value pairs written below, and both are written
    		// whatever their values.
    		writer.WriteMapHeader(2);
    		writer.WriteRaw(GetSpan_News());
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel>().Serialize(ref writer, value.News, options);
    		writer.WriteRaw(GetSpan_Stats());
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel>().Serialize(ref writer, value.Stats, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussionInitDataModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }
            
            // DepthStep raises the reader depth and throws past the configured limit. The
            // decrement before the return balances it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
			int length = reader.ReadMapHeader();
			// If a key is absent its local stays null, so the model is built with that nested
			// value null.
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel __News__ = default;
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel __Stats__ = default;
			
			for (int i = 0; i < length; i++)
			{
			    var key = CodeGenHelpers.ReadStringSpan(ref reader);
			    
			    // Each length has only one known key. A key of the right length but different
			    // bytes, or of any other length, has its value skipped so reading continues at the
			    // next key.
			    switch (key.Length)
			    {
			        default:
			            reader.Skip();
			            continue;
					case 4:
			            // GetKey packs the key bytes into one ulong so one comparison confirms the
			            // match.
			            if(AutomataKeyGen.GetKey(ref key) != 1937204558UL) { reader.Skip(); continue; }
			            __News__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel>().Deserialize(ref reader, options);
			            continue;
					case 5:
			            if(AutomataKeyGen.GetKey(ref key) != 495873782867UL) { reader.Skip(); continue; }
			            __Stats__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel>().Deserialize(ref reader, options);
			            continue;
			    }
			}

			// Values reach the constructor only after the map has been fully read. If a key
			// repeats, the last value read is the one used.
			var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussionInitDataModel(__News__, __Stats__);
            reader.Depth--;
            return ____result;
        }
    }
}
