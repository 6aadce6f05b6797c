/*
 * Converts the edit-link result, which holds two URL strings, to and from a MessagePack map keyed
 * by property name. Serialize writes both entries in a fixed order behind a two-entry header.
 * Deserialize accepts them in any order, identifies each key by its length and exact bytes, skips
 * unknown keys, and builds the result from the values it found.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using CodeGenHelpers = MessagePack.Internal.CodeGenHelpers;
using AutomataKeyGen = MessagePack.Internal.AutomataKeyGen;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmDonateEditLinkResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkResult>
    {
        /// <summary>
        /// Each span starts with one header byte that WriteRaw emits before the key bytes; matching
        /// uses Slice(1) to compare only the key bytes.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_BackgroundImageUrl() { return new byte[19] { 178, 66, 97, 99, 107, 103, 114, 111, 117, 110, 100, 73, 109, 97, 103, 101, 85, 114, 108 }; }
        private static System.ReadOnlySpan<byte> GetSpan_AvatarImageUrl() { return new byte[15] { 174, 65, 118, 97, 116, 97, 114, 73, 109, 97, 103, 101, 85, 114, 108 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // The count 2 must match the two pairs below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_BackgroundImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.BackgroundImageUrl, options);
            writer.WriteRaw(GetSpan_AvatarImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AvatarImageUrl, options);
        }

        /// <summary>
        /// A nil returns null, and no depth step is taken on that path.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep is paired with the reader.Depth-- after construction.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __BackgroundImageUrl__ = default(string);
            var __AvatarImageUrl__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // The two keys are 18 and 14 bytes long. Another 14-byte key fails the
                // SequenceEqual check and reaches FAIL, where its value is skipped.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 18:
                        if (!(stringKey.SequenceEqual(GetSpan_BackgroundImageUrl().Slice(1)))) { goto FAIL; }
                        __BackgroundImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 14:
                        if (!(stringKey.SequenceEqual(GetSpan_AvatarImageUrl().Slice(1)))) { goto FAIL; }
                        __AvatarImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A URL whose key never appeared reaches the constructor as null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkResult(__BackgroundImageUrl__, __AvatarImageUrl__);
            reader.Depth--;
            return ____result;
        }
    }
}
