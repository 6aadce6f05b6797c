/*
 * Converts a requirement model with an int Code and four strings to and from a MessagePack map
 * keyed by property name. Serialize writes five pre-encoded keys, each followed by its value.
 * Deserialize routes each incoming key by its length, then by a GetKey integer for short keys or
 * by byte comparison with the key spans for long ones. It then builds the model through its
 * constructor, skipping unknown keys and leaving defaults for missing ones.
 */
using System;
using System.Linq;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// ModelFormatter(MessagePack)
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtDebtRequirementFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtRequirement>
    {
        /// <summary>
        /// Each span is a key already encoded as a MessagePack string, a header byte followed by
        /// the key's bytes, so it can be written with WriteRaw and, with the header sliced off,
        /// compared on reading.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Code() => new byte[] { 164, 67, 111, 100, 101 };

        private static ReadOnlySpan<byte> GetSpan_Text() => new byte[] { 164, 84, 101, 120, 116 };

        private static ReadOnlySpan<byte> GetSpan_Details() => new byte[] { 167, 68, 101, 116, 97, 105, 108, 115 };

        private static ReadOnlySpan<byte> GetSpan_ResolutionUrl() => new byte[] { 173, 82, 101, 115, 111, 108, 117, 116, 105, 111, 110, 85, 114, 108 };

        private static ReadOnlySpan<byte> GetSpan_ResolutionInnerUrl() => new byte[] { 178, 82, 101, 115, 111, 108, 117, 116, 105, 111, 110, 73, 110, 110, 101, 114, 85, 114, 108 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtRequirement value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Must equal the five key/value pairs written below, or readers take the following
            // data as entries or leave entries unread.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Code());
            // Code is written in the smallest fitting integer form and read back with ReadInt32,
            // which throws if the value does not fit in an int.
            writer.Write(value.Code);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_Details());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Details, options);
            writer.WriteRaw(GetSpan_ResolutionUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ResolutionUrl, options);
            writer.WriteRaw(GetSpan_ResolutionInnerUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ResolutionInnerUrl, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtRequirement Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws past the configured limit; reader.Depth--
            // before the return lowers it again.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Code__ = 0;
            string __Text__ = null;
            string __Details__ = null;
            string __ResolutionUrl__ = null;
            string __ResolutionInnerUrl__ = null;

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // Code and Text are both four bytes long. One GetKey call consumes each
                        // whole, so the two constants tell them apart exactly.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701080899UL:
                                __Code__ = reader.ReadInt32();
                                continue;
                            case 1954047316UL:
                                __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    case 7:
                        // Seven bytes still fit in one GetKey result, so Details is matched with a
                        // single integer comparison.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32488822184109380UL)
                        {
                            __Details__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 13:
                        // Thirteen- and eighteen-byte keys are compared byte for byte with the
                        // written spans, using Slice(1) to drop the header byte.
                        if (stringKey.SequenceEqual(GetSpan_ResolutionUrl().Slice(1)))
                        {
                            __ResolutionUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 18:
                        if (stringKey.SequenceEqual(GetSpan_ResolutionInnerUrl().Slice(1)))
                        {
                            __ResolutionInnerUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached for any unmatched key; Skip consumes its value, nested content included,
                // so the loop stays aligned on keys.
                reader.Skip();
            }

            // Arguments are positional; four of them are strings, so swapping any two still builds
            // but puts text in the wrong field.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtRequirement(__Code__, __Text__, __Details__, __ResolutionUrl__, __ResolutionInnerUrl__);
            // Lowers reader.Depth again after the earlier DepthStep.
            reader.Depth--;
            return ____result;
        }
    }
}
