/*
 * Converts a profit model to and from a three-entry MessagePack map keyed by strings. Serialize
 * writes an integer field directly and two decimals through the resolver's decimal formatter.
 * Deserialize reads entries in any order and matches each key by its length and its GetKey number.
 * Any entry it does not match has its value skipped.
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

    public sealed class TalvoTorWebModelsIndxProfitModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxProfitModel>
    {
        /// <summary>
        /// These spans are only written raw. Deserialize matches by hard-coded GetKey numbers, so
        /// renaming a key means changing both the span and its number.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_SymbolId() => new byte[] { 168, 83, 121, 109, 98, 111, 108, 73, 100 };
        static ReadOnlySpan<byte> GetSpan_Buy() => new byte[] { 163, 66, 117, 121 };
        static ReadOnlySpan<byte> GetSpan_Sell() => new byte[] { 164, 83, 101, 108, 108 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxProfitModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Begin object
            writer.WriteMapHeader(3);

            writer.WriteRaw(GetSpan_SymbolId());
            writer.Write(value.SymbolId);

            writer.WriteRaw(GetSpan_Buy());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Buy, options);

            writer.WriteRaw(GetSpan_Sell());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Sell, options);

            // End object

        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxProfitModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the depth and throws past the limit; Depth-- at the end undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent keys leave 0 here, e.g. an empty map yields a model with all three values
            // zero.
            var __SymbolId__ = default(int);
            var __Buy__ = default(decimal);
            var __Sell__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // A failed match breaks out of the switch rather than continuing, so it reaches
                // the Skip below. For example, a four-byte key whose number differs ends up there.
                switch (stringKey.Length)
                {
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7226426302741182803UL)
                        {
                            __SymbolId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7959874UL)
                        {
                            __Buy__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1819043155UL)
                        {
                            __Sell__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // This line is reached only when no branch continued; skipping the unmatched value
                // keeps the next pass aligned on a key.
                reader.Skip();
            }

            // The values are passed in the order the constructor declares, whatever order the keys
            // arrived in.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxProfitModel(__SymbolId__, __Buy__, __Sell__);
            reader.Depth--;
            return ____result;
        }
    }

}
