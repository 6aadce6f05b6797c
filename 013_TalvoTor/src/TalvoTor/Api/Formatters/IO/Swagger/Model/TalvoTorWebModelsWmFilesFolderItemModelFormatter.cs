/*
 * Converts a folder item model to and from a fourteen-entry MessagePack map keyed by property name
 * strings. Serialize writes the entries in one fixed order. Each key comes from a prebuilt byte
 * span. Each value goes through the resolver's formatter for its type, except the three booleans,
 * which are written directly. Deserialize accepts entries in any order: it reads each key, narrows
 * the candidates by key length, and matches by a packed numeric key or a byte comparison. It holds
 * the values in locals until the loop ends and then passes all fourteen to the model's
 * constructor. Keys longer than eight bytes are matched against the same spans used for writing;
 * shorter ones are matched against numeric constants, so renaming a short key means changing both
 * its span and its constant.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for <see cref="TalvoTorWebModelsWmFilesFolderItemModel"/>.
    /// </summary>
    public sealed class TalvoTorWebModelsWmFilesFolderItemModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmFilesFolderItemModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns the complete encoded form of one map key. WriteRaw copies
        /// these bytes verbatim and adds no string header of its own, so each array must already be
        /// a whole MessagePack string encoding.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Description() => new byte[] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 };
        
        private static System.ReadOnlySpan<byte> GetSpan_AllowedWmids() => new byte[] { 172, 65, 108, 108, 111, 119, 101, 100, 87, 109, 105, 100, 115 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Shared() => new byte[] { 166, 83, 104, 97, 114, 101, 100 };
        
        private static System.ReadOnlySpan<byte> GetSpan_ParentId() => new byte[] { 168, 80, 97, 114, 101, 110, 116, 73, 100 };
        
        private static System.ReadOnlySpan<byte> GetSpan_UserId() => new byte[] { 166, 85, 115, 101, 114, 73, 100 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Created() => new byte[] { 167, 67, 114, 101, 97, 116, 101, 100 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Updated() => new byte[] { 167, 85, 112, 100, 97, 116, 101, 100 };
        
        private static System.ReadOnlySpan<byte> GetSpan_IsDir() => new byte[] { 165, 73, 115, 68, 105, 114 };
        
        private static System.ReadOnlySpan<byte> GetSpan__Virtual() => new byte[] { 168, 95, 86, 105, 114, 116, 117, 97, 108 };
        
        /// <summary>
        /// The SecureUrl, Description and AllowedWmids keys are longer than eight bytes, so
        /// Deserialize compares incoming keys against these spans directly; editing these bytes
        /// changes both what is written and what is recognised.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_SecureUrl() => new byte[] { 169, 83, 101, 99, 117, 114, 101, 85, 114, 108 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Owner() => new byte[] { 165, 79, 119, 110, 101, 114 };
        
        private static System.ReadOnlySpan<byte> GetSpan_Ancestry() => new byte[] { 168, 65, 110, 99, 101, 115, 116, 114, 121 };

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmFilesFolderItemModel value, MessagePackSerializerOptions options)
        {
            // A null model is written as a single nil token, and Deserialize turns that token back
            // into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            
            // The header promises exactly fourteen key/value pairs, so a property added or removed
            // needs this count and the write sequence changed together; otherwise a reader would
            // take the next value as a key and misparse the rest of the stream.
            writer.WriteMapHeader(14);
            
            writer.WriteRaw(GetSpan_Id());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Id, options);
            
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            
            writer.WriteRaw(GetSpan_AllowedWmids());
            // AllowedWmids and Owner are handed to whatever formatters the resolver holds for the
            // owner model and its list; GetFormatterWithVerify throws if the resolver has none
            // registered.
            formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsWmFilesFileOwnerModel>>().Serialize(ref writer, value.AllowedWmids, options);
            
            writer.WriteRaw(GetSpan_Shared());
            // The booleans bypass the resolver and are written as plain MessagePack true/false
            // tokens, mirrored on the reading side by ReadBoolean.
            writer.Write(value.Shared);
            
            writer.WriteRaw(GetSpan_ParentId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ParentId, options);
            
            writer.WriteRaw(GetSpan_UserId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.UserId, options);
            
            writer.WriteRaw(GetSpan_Created());
            // Created and Updated are nullable, so a missing timestamp goes out as nil through the
            // nullable DateTime formatter rather than as a default date.
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.Created, options);
            
            writer.WriteRaw(GetSpan_Updated());
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.Updated, options);
            
            writer.WriteRaw(GetSpan_IsDir());
            writer.Write(value.IsDir);
            
            writer.WriteRaw(GetSpan__Virtual());
            writer.Write(value._Virtual);
            
            writer.WriteRaw(GetSpan_SecureUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SecureUrl, options);
            
            writer.WriteRaw(GetSpan_Owner());
            formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmFilesFileOwnerModel>().Serialize(ref writer, value.Owner, options);
            
            writer.WriteRaw(GetSpan_Ancestry());
            formatterResolver.GetFormatterWithVerify<List<string>>().Serialize(ref writer, value.Ancestry, options);
        }

        public TalvoTorWebModelsWmFilesFolderItemModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil token yields a null model before any depth is taken.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the configured limit; the
            // matching Depth-- near the end restores it once the map is fully read.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop count comes from the map header in the stream, not from the fourteen that
            // Serialize writes, so payloads with fewer, extra or repeated keys are accepted.
            var length = reader.ReadMapHeader();
            // Every property starts at its type default. A key absent from the payload leaves null
            // for strings, lists, Owner and the nullable dates, and false for the booleans, and
            // those values reach the constructor unchanged.
            string __Id__ = default;
            string __Name__ = default;
            string __Description__ = default;
            List<TalvoTorWebModelsWmFilesFileOwnerModel> __AllowedWmids__ = default;
            bool __Shared__ = default;
            string __ParentId__ = default;
            string __UserId__ = default;
            DateTime? __Created__ = default;
            DateTime? __Updated__ = default;
            bool __IsDir__ = default;
            bool ___Virtual__ = default;
            string __SecureUrl__ = default;
            TalvoTorWebModelsWmFilesFileOwnerModel __Owner__ = default;
            List<string> __Ancestry__ = default;
            
            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan yields the key's UTF-8 bytes without the string header, which is
                // why the comparisons below use the spans from their second byte on.
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                var keyLength = stringKey.Length;
                ulong key;
                // Switching on length first limits each key to the few properties of that length.
                // For example, a five-byte key can only be Owner or IsDir, and those two are told
                // apart by their packed numeric keys.
                switch (keyLength)
                {
                    case 2:
                        // GetKey packs the key bytes into a ulong, so for keys of up to eight
                        // bytes a single integer comparison identifies the property.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673ul)
                        {
                            __Id__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            // continue bypasses the reader.Skip at the bottom of the loop; the
                            // value has already been consumed by its formatter, and skipping again
                            // would swallow the next key.
                            continue;
                        }

                        break;
                    
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701667150ul)
                        {
                            __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    
                    case 5:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                        if (key == 491328010063ul)
                        {
                            __Owner__ = formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmFilesFileOwnerModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (key == 491392365385ul)
                        {
                            // ReadBoolean expects a boolean token here, matching the raw Write
                            // used by Serialize.
                            __IsDir__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                    
                    case 6:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                        if (key == 110266614641493ul)
                        {
                            __UserId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (key == 110386873460819ul)
                        {
                            __Shared__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                    
                    case 7:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                        if (key == 28259048195649621ul)
                        {
                            __Updated__ = formatterResolver.GetFormatterWithVerify<DateTime?>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (key == 28259048195715651ul)
                        {
                            __Created__ = formatterResolver.GetFormatterWithVerify<DateTime?>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    
                    case 8:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);

                        // Three eight-byte keys share this case. A repeated key simply overwrites
                        // its earlier value, so the last occurrence wins.
                        if (key == 7226435094589890896ul)
                        {
                            __ParentId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (key == 7809652371833312863ul)
                        {
                            ___Virtual__ = reader.ReadBoolean();
                            continue;
                        }

                        if (key == 8751185064905371201ul)
                        {
                            __Ancestry__ = formatterResolver.GetFormatterWithVerify<List<string>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    
                    case 9:
                        // Keys longer than eight bytes are compared byte for byte with the writing
                        // span minus its first byte, because ReadStringSpan has already consumed
                        // the string header.
                        if (stringKey.SequenceEqual(GetSpan_SecureUrl().Slice(1)))
                        {
                            __SecureUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    
                    case 11:
                        if (stringKey.SequenceEqual(GetSpan_Description().Slice(1)))
                        {
                            __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    
                    case 12:
                        if (stringKey.SequenceEqual(GetSpan_AllowedWmids().Slice(1)))
                        {
                            __AllowedWmids__ = formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsWmFilesFileOwnerModel>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // This is reached for any key that matched no property, whether by length or by
                // content. Its whole value is skipped so the reader stays aligned on the next key.
                reader.Skip();
            }

            // The model is built only after every entry has been read, with all fourteen values
            // passed to its constructor in declaration order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFolderItemModel(__Id__, __Name__, __Description__, __AllowedWmids__, __Shared__, __ParentId__, __UserId__, __Created__, __Updated__, __IsDir__, ___Virtual__, __SecureUrl__, __Owner__, __Ancestry__);
            // This undoes the DepthStep taken at the start.
            reader.Depth--;
            return ____result;
        }
    }
}
