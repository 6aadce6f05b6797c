/*
 * Converts a tool model to and from a three-entry MessagePack map keyed by strings. Serialize
 * sends the two strings through the resolver's string formatter and writes the integer directly.
 * Deserialize mixes two ways of matching keys: it uses GetKey numbers for the short keys and a
 * byte comparison for the long one. Unknown entries are skipped.
 */
using MessagePack;
using MessagePack.Internal;
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Runtime.CompilerServices;
    using global::IO.Swagger.Client;
    using System;
    using global::MessagePack.Formatters;

    public sealed class TalvoTorWebModelsIndxToolModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxToolModel>
    {
        /// <summary>
        /// Each span is written raw by Serialize; only DetailsUrl's span is also read back, with
        /// its first byte dropped by Slice(1), for comparison.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        static ReadOnlySpan<byte> GetSpan_DetailsUrl() => new byte[] { 170, 68, 101, 116, 97, 105, 108, 115, 85, 114, 108 };
        static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxToolModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Begin object
            writer.WriteMapHeader(3);

            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);

            writer.WriteRaw(GetSpan_DetailsUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DetailsUrl, options);

            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);

            // End object

        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxToolModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the depth and throws past the limit; Depth-- at the end balances
            // it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Keys absent from the input leave Name and DetailsUrl null and Id at 0.
            var __Name__ = default(string);
            var __DetailsUrl__ = default(string);
            var __Id__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys of length 4 and 2 fit into one GetKey number, while the ten-byte key is too
                // long and is compared byte by byte. Any mismatch, e.g. a two-byte key with
                // another number, breaks to Skip.
                switch (stringKey.Length)
                {
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701667150UL)
                        {
                            __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 10:
                        if (stringKey.SequenceEqual(GetSpan_DetailsUrl().Slice(1)))
                        {
                            __DetailsUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            __Id__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                }

                // Skip consumes an unmatched value so the loop stays aligned on keys.
                reader.Skip();
            }

            // The constructor takes the values in its declared order, independent of the order in
            // which they arrived.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxToolModel(__Name__, __DetailsUrl__, __Id__);
            reader.Depth--;
            return ____result;
        }
    }

}
