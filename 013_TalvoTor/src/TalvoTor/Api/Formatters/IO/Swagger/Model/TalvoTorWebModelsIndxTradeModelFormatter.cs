/*
 * Converts a trade model to and from an eight-entry MessagePack map keyed by strings. Serialize
 * writes each stored key's raw bytes followed by its value, using the writer directly for integers
 * and booleans and the resolver's formatters for the rest. Deserialize dispatches on key length,
 * using GetKey numbers for the short keys and byte comparison for the two longer ones. Six values
 * go to the constructor, and Currency and FromPurse are assigned afterwards through an object
 * initializer.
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

    /// <summary>
    /// Eight named fields; Stamp goes through the resolver's DateTime formatter, so its encoding
    /// depends on the configured resolver.
    /// </summary>
    public sealed class TalvoTorWebModelsIndxTradeModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxTradeModel>
    {
        /// <summary>
        /// Each span is one byte longer than its key. Serialize writes all of it raw, while
        /// Deserialize compares the Currency and FromPurse spans after Slice(1).
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_ToolId() => new byte[] { 166, 84, 111, 111, 108, 73, 100 };
        static ReadOnlySpan<byte> GetSpan_Stamp() => new byte[] { 165, 83, 116, 97, 109, 112 };
        static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        static ReadOnlySpan<byte> GetSpan_IsBuy() => new byte[] { 165, 73, 115, 66, 117, 121 };
        static ReadOnlySpan<byte> GetSpan_Notes() => new byte[] { 165, 78, 111, 116, 101, 115 };
        static ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };
        static ReadOnlySpan<byte> GetSpan_Currency() => new byte[] { 168, 67, 117, 114, 114, 101, 110, 99, 121 };
        static ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxTradeModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Begin object
            writer.WriteMapHeader(8);

            // Eight pairs must follow the header written just above, matching the eight fields
            // written below.
            writer.WriteRaw(GetSpan_ToolId());
            writer.Write(value.ToolId);

            writer.WriteRaw(GetSpan_Stamp());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Stamp, options);

            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);

            writer.WriteRaw(GetSpan_IsBuy());
            writer.Write(value.IsBuy);

            writer.WriteRaw(GetSpan_Notes());
            writer.Write(value.Notes);

            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);

            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);

            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);

            // End object

        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxTradeModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the depth and throws past the limit; Depth-- before returning
            // restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent keys keep these defaults, so a map without Currency leaves it null in the
            // initializer; a repeated key keeps its last value.
            var __ToolId__ = default(int);
            var __Stamp__ = default(DateTime);
            var __Name__ = default(string);
            var __IsBuy__ = default(bool);
            var __Notes__ = default(int);
            var __Price__ = default(decimal);
            var __Currency__ = default(string);
            var __FromPurse__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The guarded cases for lengths 8 and 9 have no fallback case of the same length.
                // An eight-byte key that does not equal Currency therefore falls out of the switch
                // and is skipped.
                switch (stringKey.Length)
                {
                    case 8 when stringKey.SequenceEqual(GetSpan_Currency().Slice(1)):
                        __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9 when stringKey.SequenceEqual(GetSpan_FromPurse().Slice(1)):
                        __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // GetKey packs the six key bytes into one number, and a mismatch breaks to
                    // Skip.
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 110266514632532UL)
                        {
                            __ToolId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 5:
                        // The four five-byte keys share one GetKey number space. With no default
                        // case, an unmatched number breaks out to the Skip below.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 482871440467UL:
                                __Stamp__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 435459551824UL:
                                __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 495623368526UL:
                                __Notes__ = reader.ReadInt32();
                                continue;
                            case 521658331977UL:
                                __IsBuy__ = reader.ReadBoolean();
                                continue;
                        }
                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701667150UL)
                        {
                            __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Skip consumes the value of any key that no branch continued on, so the next pass
                // reads a key.
                reader.Skip();
            }

            // Currency and FromPurse are assigned only after the constructor has run with the
            // other six values.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxTradeModel(__ToolId__, __Stamp__, __Name__, __IsBuy__, __Notes__, __Price__) { Currency = __Currency__, FromPurse = __FromPurse__ };
            reader.Depth--;
            return ____result;
        }
    }

}
