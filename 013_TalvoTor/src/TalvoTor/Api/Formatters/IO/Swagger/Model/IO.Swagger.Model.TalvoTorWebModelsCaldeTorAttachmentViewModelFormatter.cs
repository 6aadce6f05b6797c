/*
 * Converts the attachment view model to and from a MessagePack map whose keys are property-name
 * strings, for use by a serializer whose options.Resolver hands out this formatter. Serialize
 * writes seven key/value pairs in a fixed order after a map header of 7. It takes the enum, string
 * and dictionary formatters from the resolver and writes the int directly. Deserialize accepts the
 * keys in any order: it picks a branch by key length, then by key content, and builds the model
 * through its constructor once every entry is consumed. The static key spans serve both
 * directions, written whole on output and compared without their first byte on input.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168
#pragma warning disable SA1129 // Do not use default value type constructor
#pragma warning disable SA1129 // Do not use default value type constructor

using MessagePack;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorAttachmentViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns the encoded bytes of one key. WriteRaw emits all of them,
        /// while Deserialize compares against Slice(1), the same bytes minus the first, because the
        /// span ReadStringSpan returns holds only the key's text.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_UploadType() => new byte[11] { 170, 85, 112, 108, 111, 97, 100, 84, 121, 112, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_AttachmentType() => new byte[15] { 174, 65, 116, 116, 97, 99, 104, 109, 101, 110, 116, 84, 121, 112, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_Name() => new byte[5] { 164, 78, 97, 109, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Size() => new byte[5] { 164, 83, 105, 122, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_ContentType() => new byte[12] { 171, 67, 111, 110, 116, 101, 110, 116, 84, 121, 112, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Versions() => new byte[9] { 168, 86, 101, 114, 115, 105, 111, 110, 115 };

        /// <summary>
        /// Writes the model as a map. Keys are emitted as raw pre-encoded bytes and values through
        /// resolver formatters, except Size, which is written inline.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes nil, which Deserialize turns back into null rather than an
            // empty model.
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // This count must equal the number of key/value pairs written below. Adding or
            // removing a property without changing 7 leaves a header that disagrees with the
            // content, and any reader of the map goes out of step.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_UploadType());
            // GetFormatterWithVerify throws when the resolver has no formatter for the type, so
            // both nested enum types, string and the dictionary type must be resolvable from
            // options.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel.UploadTypeEnum>().Serialize(ref writer, value.UploadType, options);
            writer.WriteRaw(GetSpan_AttachmentType());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel.AttachmentTypeEnum>().Serialize(ref writer, value.AttachmentType, options);
            writer.WriteRaw(GetSpan_Id());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Id, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Size());
            // Size is an int written straight to the writer, and Deserialize reads it back with
            // ReadInt32.
            writer.Write(value.Size);
            writer.WriteRaw(GetSpan_ContentType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ContentType, options);
            writer.WriteRaw(GetSpan_Versions());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<string, string>>().Serialize(ref writer, value.Versions, options);
        }

        /// <summary>
        /// Rebuilds the model from a map, tolerating any key order, absent keys and keys it does
        /// not know.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil in place of a map yields null, matching what Serialize writes for a null model.
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the limit in
            // options.Security is passed. The Depth-- before returning undoes it, so that later
            // sibling objects are not counted as nested inside this one.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Locals start at defaults, so a key absent from the map leaves its property at
            // NUMBER_0, null or 0 instead of failing.
            var __UploadType__ = global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel.UploadTypeEnum.NUMBER_0;
            var __AttachmentType__ = global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel.AttachmentTypeEnum.NUMBER_0;
            var __Id__ = default(string);
            var __Name__ = default(string);
            var __Size__ = default(int);
            var __ContentType__ = default(string);
            var __Versions__ = default(global::System.Collections.Generic.Dictionary<string, string>);
            
            // Each pass consumes one key and its value. A key sent twice is read twice and the
            // later value wins.
            for(int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length first narrows every key to at most two candidates before any
                // content check. Length 4 is the only case that holds two properties, Name and
                // Size.
                switch (stringKey.Length)
                {
                    case 10:
                        // The 11-byte span minus its first byte leaves 10 bytes, the length this
                        // case handles. Matching is byte-exact, so a key that differs only in
                        // letter case falls through to Skip.
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_UploadType().Slice(1)))
                        {
                            __UploadType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel.UploadTypeEnum>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 14:
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AttachmentType().Slice(1)))
                        {
                            __AttachmentType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel.AttachmentTypeEnum>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 2:
                        // For these short keys, GetKey packs the bytes into one ulong, so a single
                        // integer comparison with the constant replaces a byte-by-byte match. In
                        // this formatter the keys longer than 8 bytes use SequenceEqual instead.
                        ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key)
                        {
                            case 25673UL: // Id:
                                __Id__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    case 4:
                        ulong key2 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key2)
                        {
                            case 1701667150UL: // Name:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1702521171UL: // Size:
                                // ReadInt32 throws if the stored value is not an integer that fits
                                // in an int.
                                __Size__ = reader.ReadInt32();
                                continue;
                            default: 
                                break;
                        }
                        break;
                    case 11:
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ContentType().Slice(1)))
                        {
                            __ContentType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 8:
                        ulong key3 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key3)
                        {
                            case 8317708060499010902UL: // Versions:
                                __Versions__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<string, string>>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    default:
                        break;
                }
                
                // Reached only when no key matched, because every match ends in continue. The
                // inner switch's break leaves only that switch, and the outer break lands here.
                // Skipping the unknown value keeps the reader aligned on the next key.
                reader.Skip();
            }

            // Every field, read or defaulted, is passed to the constructor in the same order
            // Serialize writes them.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel(__UploadType__, __AttachmentType__, __Id__, __Name__, __Size__, __ContentType__, __Versions__);
            // Balances the DepthStep taken on entry.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 612
#pragma warning restore 618
#pragma warning restore SA1129 // Do not use default value type constructor
#pragma warning restore SA1129 // Do not use default value type constructor
