/*
 * Converts a portfolio model to and from an eight-entry MessagePack map keyed by strings.
 * Serialize writes each stored key's raw bytes and then its value. Integer fields go straight to
 * the writer, while the string and decimal fields go through formatters taken from the options'
 * resolver. Deserialize accepts keys in any order and dispatches on key length, then on key
 * content. Unknown keys are skipped and absent ones keep defaults, and the collected values then
 * feed the model constructor.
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

    public sealed class TalvoTorWebModelsIndxPortfolioModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxPortfolioModel>
    {
        /// <summary>
        /// Each span is one byte longer than the key it matches: Serialize writes all of it raw,
        /// while Deserialize drops the first byte with Slice(1) when it compares by content.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        static ReadOnlySpan<byte> GetSpan_Notes() => new byte[] { 165, 78, 111, 116, 101, 115 };
        static ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };
        static ReadOnlySpan<byte> GetSpan_CurrentPrice() => new byte[] { 172, 67, 117, 114, 114, 101, 110, 116, 80, 114, 105, 99, 101 };
        static ReadOnlySpan<byte> GetSpan_Kind() => new byte[] { 164, 75, 105, 110, 100 };
        static ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };
        static ReadOnlySpan<byte> GetSpan_By() => new byte[] { 162, 66, 121 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxPortfolioModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Begin object
            writer.WriteMapHeader(8);

            // Eight pairs follow the header written just above, and that count must change
            // whenever a field is added or removed here.
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);

            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);

            writer.WriteRaw(GetSpan_Notes());
            writer.Write(value.Notes);

            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);

            writer.WriteRaw(GetSpan_CurrentPrice());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.CurrentPrice, options);

            writer.WriteRaw(GetSpan_Kind());
            writer.Write(value.Kind);

            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);

            writer.WriteRaw(GetSpan_By());
            writer.Write(value.By);

            // End object

        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxPortfolioModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader depth and throws past the configured limit; Depth-- at
            // the end restores it for sibling objects.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Keys never seen keep these defaults, so a map lacking Name leaves it null and one
            // lacking Kind leaves 0; a duplicate key keeps its last value.
            var __Id__ = default(int);
            var __Name__ = default(string);
            var __Notes__ = default(int);
            var __Price__ = default(decimal);
            var __CurrentPrice__ = default(decimal);
            var __Kind__ = default(int);
            var __Type__ = default(string);
            var __By__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // GetKey packs up to eight key bytes into one number, which covers the lengths 2,
                // 4 and 5. The twelve-byte key cannot fit in that number, so it is compared byte
                // by byte instead.
                switch (stringKey.Length)
                {
                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Id and By share length 2 and are told apart only by their GetKey
                            // numbers.
                            case 25673UL:
                                __Id__ = reader.ReadInt32();
                                continue;
                            case 31042UL:
                                __By__ = reader.ReadInt32();
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684957515UL:
                                __Kind__ = reader.ReadInt32();
                                continue;
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701869908UL:
                                __Type__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435459551824UL:
                                __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 495623368526UL:
                                __Notes__ = reader.ReadInt32();
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    case 12:
                        // GetKey is not called on this path, so the whole read key is compared
                        // against the stored span minus its first byte; any mismatch skips the
                        // value.
                        if (!stringKey.SequenceEqual(GetSpan_CurrentPrice().Slice(1)))
                        {
                            reader.Skip();
                            continue;
                        }
                        __CurrentPrice__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    // A length with no known key, such as 3, skips the value without examining its
                    // bytes.
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // Arguments follow the constructor's parameter order, not the order in which keys
            // arrived.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxPortfolioModel(__Id__, __Name__, __Notes__, __Price__, __CurrentPrice__, __Kind__, __Type__, __By__);
            reader.Depth--;
            return ____result;
        }
    }

}
