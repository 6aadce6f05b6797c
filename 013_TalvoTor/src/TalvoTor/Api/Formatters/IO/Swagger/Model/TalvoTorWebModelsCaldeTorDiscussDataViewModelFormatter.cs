/*
 * Converts the discussion view model, with its 23 enum, int, nullable, flag, text and nested-model
 * properties, to and from a MessagePack map keyed by property name. Serialize writes every
 * property as a pre-encoded key span followed by its value. It uses direct writer calls for plain
 * ints and bools and resolver formatters for everything else. Deserialize reads keys in any order
 * into locals, branching first on key length, then on the first eight key bytes packed into a
 * ulong, then on any remaining bytes. It builds the model through its constructor once the whole
 * map has been read, and skips the value of any key it does not know.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorDiscussDataViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel>
    {
        // TalvoTorWebModelsCaldeTorDiscussDataViewModel.BehalfEnum Behalf
        // TalvoTorWebModelsCaldeTorDiscussDataViewModel.TypeEnum Type
        // TalvoTorWebModelsCaldeTorDiscussDataViewModel.CommentTypeEnum CommentType
        // TalvoTorWebModelsCaldeTorDiscussDataViewModel.EditorModeEnum EditorMode
        // int Id
        // int Depth
        // int? ParentId
        // int EventId
        // int ViewersCount
        // string Message
        // System.DateTime? DateCreated
        // int? Deleted
        // bool Edited
        // bool Pinned
        // bool IsNew
        // bool Seen
        // TalvoTorWebModelsCaldeTorUserPublicDataViewModel Author
        // TalvoTorWebModelsCaldeTorShareViewModel Share
        // System.Collections.Generic.List<TalvoTorWebModelsCaldeTorAttachmentViewModel> Attachments
        // TalvoTorWebModelsCaldeTorReactionViewModel Reactions
        // bool AuthorBanned
        // bool CanReact
        // int Number


        private static System.ReadOnlySpan<byte> GetSpan_Behalf() { return new byte[] { 166, 66, 101, 104, 97, 108, 102 }; }
        /// <summary>
        /// Each span is a header byte followed by the key bytes. Deserialize also reuses the
        /// Reactions and EditorMode spans, sliced past the header byte, to match incoming keys, so
        /// changing those bytes changes both the written and the accepted key.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[] { 164, 84, 121, 112, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_CommentType() { return new byte[] { 171, 67, 111, 109, 109, 101, 110, 116, 84, 121, 112, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_EditorMode() { return new byte[] { 170, 69, 100, 105, 116, 111, 114, 77, 111, 100, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Depth() { return new byte[] { 165, 68, 101, 112, 116, 104 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ParentId() { return new byte[] { 168, 80, 97, 114, 101, 110, 116, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_EventId() { return new byte[] { 167, 69, 118, 101, 110, 116, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ViewersCount() { return new byte[] { 172, 86, 105, 101, 119, 101, 114, 115, 67, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Message() { return new byte[] { 167, 77, 101, 115, 115, 97, 103, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_DateCreated() { return new byte[] { 171, 68, 97, 116, 101, 67, 114, 101, 97, 116, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Deleted() { return new byte[] { 167, 68, 101, 108, 101, 116, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Edited() { return new byte[] { 166, 69, 100, 105, 116, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Pinned() { return new byte[] { 166, 80, 105, 110, 110, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_IsNew() { return new byte[] { 165, 73, 115, 78, 101, 119 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Seen() { return new byte[] { 164, 83, 101, 101, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Author() { return new byte[] { 166, 65, 117, 116, 104, 111, 114 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Share() { return new byte[] { 165, 83, 104, 97, 114, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Attachments() { return new byte[] { 171, 65, 116, 116, 97, 99, 104, 109, 101, 110, 116, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Reactions() { return new byte[] { 169, 82, 101, 97, 99, 116, 105, 111, 110, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_AuthorBanned() { return new byte[] { 172, 65, 117, 116, 104, 111, 114, 66, 97, 110, 110, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_CanReact() { return new byte[] { 168, 67, 97, 110, 82, 101, 97, 99, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Number() { return new byte[] { 166, 78, 117, 109, 98, 101, 114 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel value, MessagePackSerializerOptions options)
        {
    		if (value == null)
    		{
    			writer.WriteNil();
    			return;
    		}
            
            IFormatterResolver formatterResolver = options.Resolver;
    		// The count 23 must equal the number of key/value pairs written below, one per
    		// property. Adding a property needs a new span, a new pair here, a header update and a
    		// matching branch in Deserialize.
    		writer.WriteMapHeader(23);
    		writer.WriteRaw(GetSpan_Behalf());
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.BehalfEnum>().Serialize(ref writer, value.Behalf, options);
    		writer.WriteRaw(GetSpan_Type());
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.TypeEnum>().Serialize(ref writer, value.Type, options);
    		writer.WriteRaw(GetSpan_CommentType());
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.CommentTypeEnum>().Serialize(ref writer, value.CommentType, options);
    		writer.WriteRaw(GetSpan_EditorMode());
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.EditorModeEnum>().Serialize(ref writer, value.EditorMode, options);
    		writer.WriteRaw(GetSpan_Id());
    		// Non-nullable ints and bools go straight to writer.Write. Nullable values, strings,
    		// enums and nested models go through the resolver, so their encoding depends on the
    		// formatters registered there.
    		writer.Write(value.Id);
    		writer.WriteRaw(GetSpan_Depth());
    		writer.Write(value.Depth);
    		writer.WriteRaw(GetSpan_ParentId());
    		// ParentId is int?, unlike Id and EventId, so it goes through the int? formatter
    		// rather than writer.Write. The same holds for Deleted below.
    		formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.ParentId, options);
    		writer.WriteRaw(GetSpan_EventId());
    		writer.Write(value.EventId);
    		writer.WriteRaw(GetSpan_ViewersCount());
    		writer.Write(value.ViewersCount);
    		writer.WriteRaw(GetSpan_Message());
    		formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Message, options);
    		writer.WriteRaw(GetSpan_DateCreated());
    		formatterResolver.GetFormatterWithVerify<System.DateTime?>().Serialize(ref writer, value.DateCreated, options);
    		writer.WriteRaw(GetSpan_Deleted());
    		formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.Deleted, options);
    		writer.WriteRaw(GetSpan_Edited());
    		writer.Write(value.Edited);
    		writer.WriteRaw(GetSpan_Pinned());
    		writer.Write(value.Pinned);
    		writer.WriteRaw(GetSpan_IsNew());
    		writer.Write(value.IsNew);
    		writer.WriteRaw(GetSpan_Seen());
    		writer.Write(value.Seen);
    		writer.WriteRaw(GetSpan_Author());
    		// Author, Share, Attachments and Reactions are written by the formatters the resolver
    		// returns for their types.
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>().Serialize(ref writer, value.Author, options);
    		writer.WriteRaw(GetSpan_Share());
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel>().Serialize(ref writer, value.Share, options);
    		writer.WriteRaw(GetSpan_Attachments());
    		formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>>().Serialize(ref writer, value.Attachments, options);
    		writer.WriteRaw(GetSpan_Reactions());
    		formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel>().Serialize(ref writer, value.Reactions, options);
    		writer.WriteRaw(GetSpan_AuthorBanned());
    		writer.Write(value.AuthorBanned);
    		writer.WriteRaw(GetSpan_CanReact());
    		writer.Write(value.CanReact);
    		writer.WriteRaw(GetSpan_Number());
    		// The write order here need not match anything on the read side, since Deserialize
    		// accepts keys in any order.
    		writer.Write(value.Number);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }
            
            // DepthStep raises the reader depth and throws once it passes the configured limit.
            // The decrement before the return restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
			int length = reader.ReadMapHeader();
			// Every local starts at its default, so a key absent from the map yields 0, false,
			// null or the enum's zero value. A key that appears twice keeps its last value.
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.BehalfEnum __Behalf__ = default;
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.TypeEnum __Type__ = default;
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.CommentTypeEnum __CommentType__ = default;
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.EditorModeEnum __EditorMode__ = default;
			int __Id__ = default;
			int __Depth__ = default;
			int? __ParentId__ = default;
			int __EventId__ = default;
			int __ViewersCount__ = default;
			string __Message__ = default;
			System.DateTime? __DateCreated__ = default;
			int? __Deleted__ = default;
			bool __Edited__ = default;
			bool __Pinned__ = default;
			bool __IsNew__ = default;
			bool __Seen__ = default;
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel __Author__ = default;
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel __Share__ = default;
			System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel> __Attachments__ = default;
			global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel __Reactions__ = default;
			bool __AuthorBanned__ = default;
			bool __CanReact__ = default;
			int __Number__ = default;
			
			for (int i = 0; i < length; i++)
			{
			    var key = CodeGenHelpers.ReadStringSpan(ref reader);
			    
			    // The outer switch narrows by key length so that only same-length known keys are
			    // compared. Lengths with no known key fall to default and their value is skipped,
			    // keeping the reader on the next key.
			    switch (key.Length)
			    {
			        default:
			            reader.Skip();
			            continue;
					case 2:
			            // Two-byte key: the whole key fits in one packed value and needs one
			            // comparison.
			            if(AutomataKeyGen.GetKey(ref key) != 25673UL) { reader.Skip(); continue; }
			            __Id__ = reader.ReadInt32();
			            continue;
					case 4:
					    // Type and Seen share length four, so the packed key picks between them.
					    // Each inner path ends in continue, so control never falls into the next
					    // length case, and the same holds for every nested switch below.
					    switch (AutomataKeyGen.GetKey(ref key))
					    {
					        default:
					            reader.Skip();
					            continue;

					        case 1701869908UL: 
					            __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.TypeEnum>().Deserialize(ref reader, options);
					            continue;

					        case 1852138835UL: 
					            __Seen__ = reader.ReadBoolean();
					            continue;
					        
					    }
			        
					case 5:
					    // Three five-byte keys, Share, Depth and IsNew, are told apart by their
					    // packed values.
					    switch (AutomataKeyGen.GetKey(ref key))
					    {
					        default:
					            reader.Skip();
					            continue;

					        case 435710683219UL: 
					            __Share__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel>().Deserialize(ref reader, options);
					            continue;

					        case 448630121796UL: 
					            __Depth__ = reader.ReadInt32();
					            continue;

					        case 512800748361UL: 
					            __IsNew__ = reader.ReadBoolean();
					            continue;
					        
					    }
			        
					case 6:
					    // Five six-byte keys share this switch. A new six-byte property needs its
					    // own case here, and its packed value differs from these only if its bytes
					    // differ.
					    switch (AutomataKeyGen.GetKey(ref key))
					    {
					        default:
					            reader.Skip();
					            continue;

					        case 110386807204176UL: 
					            __Pinned__ = reader.ReadBoolean();
					            continue;

					        case 110386907538501UL: 
					            __Edited__ = reader.ReadBoolean();
					            continue;

					        case 112615676732738UL: 
					            __Behalf__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.BehalfEnum>().Deserialize(ref reader, options);
					            continue;

					        case 125779768603982UL: 
					            __Number__ = reader.ReadInt32();
					            continue;

					        case 125822819398977UL: 
					            __Author__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>().Deserialize(ref reader, options);
					            continue;
					        
					    }
			        
					case 7:
					    // Seven-byte keys: EventId, Deleted and Message.
					    switch (AutomataKeyGen.GetKey(ref key))
					    {
					        default:
					            reader.Skip();
					            continue;

					        case 28228262088242757UL: 
					            __EventId__ = reader.ReadInt32();
					            continue;

					        case 28259048263279940UL: 
					            __Deleted__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
					            continue;

					        case 28542640894207309UL: 
					            __Message__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
					            continue;
					        
					    }
			        
					case 8:
					    // Eight-byte keys use all eight packed bytes, so one comparison per key is
					    // enough.
					    switch (AutomataKeyGen.GetKey(ref key))
					    {
					        default:
					            reader.Skip();
					            continue;

					        case 7226435094589890896UL: 
					            __ParentId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
					            continue;

					        case 8386654018896552259UL: 
					            __CanReact__ = reader.ReadBoolean();
					            continue;
					        
					    }
			        
					case 9:
			            // Lengths nine and ten each have a single known key. The incoming bytes
			            // are compared directly with the stored span after slicing off its header
			            // byte, rather than being packed.
			            if (!global::System.MemoryExtensions.SequenceEqual<byte>(key, GetSpan_Reactions().Slice(1))) { reader.Skip(); continue; }
			            __Reactions__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel>().Deserialize(ref reader, options);
			            continue;
					case 10:
			            if (!global::System.MemoryExtensions.SequenceEqual<byte>(key, GetSpan_EditorMode().Slice(1))) { reader.Skip(); continue; }
			            __EditorMode__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.EditorModeEnum>().Deserialize(ref reader, options);
			            continue;
					case 11:
					    // For eleven-byte keys, the first GetKey packs the first eight bytes and
					    // advances key past them. The case label therefore matches a prefix, and
					    // the second GetKey inside each case packs the remaining three bytes,
					    // which must also match. For example, a key whose first eight bytes match
					    // the CommentType case but whose last three differ is skipped.
					    switch (AutomataKeyGen.GetKey(ref key))
					    {
					        default:
					            reader.Skip();
					            continue;

					        case 6085610378391023427UL: 
					            if (AutomataKeyGen.GetKey(ref key) != 6647929UL) { reader.Skip(); continue; }
					            __CommentType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel.CommentTypeEnum>().Deserialize(ref reader, options);
					            continue;

					        case 7018141228117287236UL: 
					            if (AutomataKeyGen.GetKey(ref key) != 6579572UL) { reader.Skip(); continue; }
					            __DateCreated__ = formatterResolver.GetFormatterWithVerify<System.DateTime?>().Deserialize(ref reader, options);
					            continue;

					        case 7308612546338255937UL: 
					            if (AutomataKeyGen.GetKey(ref key) != 7566446UL) { reader.Skip(); continue; }
					            __Attachments__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>>().Deserialize(ref reader, options);
					            continue;
					        
					    }
			        
					case 12:
					    // Twelve-byte keys follow the same two-step match: an eight-byte prefix
					    // selects the case, then the four-byte remainder is checked.
					    switch (AutomataKeyGen.GetKey(ref key))
					    {
					        default:
					            reader.Skip();
					            continue;

					        case 4860354202983295318UL: 
					            if (AutomataKeyGen.GetKey(ref key) != 1953396079UL) { reader.Skip(); continue; }
					            __ViewersCount__ = reader.ReadInt32();
					            continue;

					        case 7008289792961312065UL: 
					            if (AutomataKeyGen.GetKey(ref key) != 1684369006UL) { reader.Skip(); continue; }
					            __AuthorBanned__ = reader.ReadBoolean();
					            continue;
					        
					    }
			    }
			}

			// The constructor takes values positionally in its own order, which differs from the
			// wire order: Behalf, Type and CommentType come after Reactions. Many arguments share
			// the int or bool type, so swapping two would still compile but would put values into
			// the wrong properties.
			var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel(__Id__, __Depth__, __ParentId__, __EventId__, __ViewersCount__, __Message__, __DateCreated__, __Deleted__, __Edited__, __Pinned__, __IsNew__, __Seen__, __Author__, __Share__, __Attachments__, __Reactions__, __Behalf__, __Type__, __CommentType__, __AuthorBanned__, __EditorMode__, __CanReact__, __Number__);
            // This undoes the DepthStep taken at the start of the method.
            reader.Depth--;
            return ____result;
        }
    }
}
