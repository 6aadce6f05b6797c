/*
 * Converts the edit-folder model to and from a three-entry MessagePack map: a string Name, a
 * nullable bool Shared and a string list AllowedWmids. All three values go through formatters from
 * options.Resolver in both directions, so how null list or bool values are encoded depends on
 * those formatters. Deserialize accepts the keys in any order, skips unknown ones, and passes the
 * collected values to the constructor after the map is consumed.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for TalvoTorWebModelsWmFilesEditFolderModel, holding Name, nullable Shared and
    /// the AllowedWmids list. Unknown keys are skipped.
    /// </summary>
    public sealed class TalvoTorWebModelsWmFilesEditFolderModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmFilesEditFolderModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Shared() { return new byte[] { 166, 83, 104, 97, 114, 101, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_AllowedWmids() { return new byte[] { 172, 65, 108, 108, 111, 119, 101, 100, 87, 109, 105, 100, 115 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmFilesEditFolderModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Shared());
            // Shared uses the bool? formatter, and its local on read defaults to null. A map
            // without a Shared key therefore yields null rather than false.
            formatterResolver.GetFormatterWithVerify<bool?>().Serialize(ref writer, value.Shared, options);
            writer.WriteRaw(GetSpan_AllowedWmids());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.AllowedWmids, options);
        }

        public TalvoTorWebModelsWmFilesEditFolderModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth, and the list read below happens at this raised depth. The
            // Depth-- before the return lowers it again.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);
            var __Shared__ = default(bool?);
            // Missing keys leave Name, Shared and AllowedWmids null. An absent list is null, not
            // empty. A repeated key overwrites the earlier value.
            var __AllowedWmids__ = default(global::System.Collections.Generic.List<string>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each length here (4, 6 and 12) belongs to exactly one key, so a single check per
                // case is enough.
                switch (stringKey.Length)
                {
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701667150UL)
                        {
                            __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 110386873460819UL)
                        {
                            __Shared__ = formatterResolver.GetFormatterWithVerify<bool?>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 12:
                        // The twelve-byte key is compared by content. Slice(1) drops the span's
                        // first byte so that the rest lines up with the bytes ReadStringSpan
                        // returned.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_AllowedWmids().Slice(1)))
                        {
                            // The list object the resolver's formatter returns is handed to the
                            // constructor as it is.
                            __AllowedWmids__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Unmatched keys land here, and Skip discards only their values.
                reader.Skip();
            }

            // Arguments are positional and must follow the constructor's parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesEditFolderModel(__Name__, __Shared__, __AllowedWmids__);
            reader.Depth--;
            return ____result;
        }
    }
}
