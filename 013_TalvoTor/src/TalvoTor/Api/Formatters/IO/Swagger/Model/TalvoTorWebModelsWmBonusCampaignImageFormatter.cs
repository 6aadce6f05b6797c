/*
 * Converts campaign image objects, six string properties, to and from MessagePack maps keyed by
 * property name. Serialize writes all six keys from pre-encoded spans, with values passed to the
 * resolver's string formatter. Deserialize routes each incoming key by byte length and packed
 * content into locals, skips unknown keys, and calls the constructor once the map is read.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmBonusCampaignImageFormatter : IMessagePackFormatter<TalvoTorWebModelsWmBonusCampaignImage>
    {

        /// <summary>
        /// Each span is a fully encoded key, length byte included, so WriteRaw can emit it without
        /// re-encoding; Deserialize here never uses them and compares packed values instead.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Large() { return new byte[] { 165, 76, 97, 114, 103, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_Medium() { return new byte[] { 166, 77, 101, 100, 105, 117, 109 }; }
        private static ReadOnlySpan<byte> GetSpan_Mini() { return new byte[] { 164, 77, 105, 110, 105 }; }
        private static ReadOnlySpan<byte> GetSpan_Small() { return new byte[] { 165, 83, 109, 97, 108, 108 }; }
        private static ReadOnlySpan<byte> GetSpan_Thumb() { return new byte[] { 165, 84, 104, 117, 109, 98 }; }
        private static ReadOnlySpan<byte> GetSpan_Tiny() { return new byte[] { 164, 84, 105, 110, 121 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmBonusCampaignImage value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The entry count of 6 must stay equal to the pairs written below; null image sizes
            // are still written, as nil.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Large());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Large, options);
            writer.WriteRaw(GetSpan_Medium());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Medium, options);
            writer.WriteRaw(GetSpan_Mini());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Mini, options);
            writer.WriteRaw(GetSpan_Small());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Small, options);
            writer.WriteRaw(GetSpan_Thumb());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Thumb, options);
            writer.WriteRaw(GetSpan_Tiny());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Tiny, options);
        }

        public TalvoTorWebModelsWmBonusCampaignImage Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The count comes from the stream, so missing keys leave their local null and extra
            // keys are skipped; a repeated key keeps its last value.
            int length = reader.ReadMapHeader();
            string __Large__ = default;
            string __Medium__ = default;
            string __Mini__ = default;
            string __Small__ = default;
            string __Thumb__ = default;
            string __Tiny__ = default;

            for (int i = 0; i < length; i++)
            {
                var ____key_span = CodeGenHelpers.ReadStringSpan(ref reader);
                var ____key_byteCount = ____key_span.Length;
                switch (____key_byteCount)
                {
                    case 5:
                        // Three known keys have five bytes, so the single packed value from GetKey
                        // is compared against each candidate in turn; anything else falls to
                        // default.
                        var key = AutomataKeyGen.GetKey(ref ____key_span);
                        if (key != 422743205972UL)
                        {
                            if (key != 435527246156UL)
                            {
                                if (key != 465674792275UL) goto default;
                                __Small__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            }

                            __Large__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        __Thumb__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        // Only one known key has six bytes, so one packed comparison decides it.
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 120351046788429UL) goto default;
                        __Medium__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        // Two known keys have four bytes, compared one after the other like the
                        // five-byte group.
                        var key_ = AutomataKeyGen.GetKey(ref ____key_span);
                        if (key_ != 1768843597UL)
                        {
                            if (key_ != 2037279060UL) goto default;
                            __Tiny__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        __Mini__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Unmatched keys have their value skipped so the next iteration starts on a
                    // key.
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // The constructor arguments must keep the same order as the properties; all are
            // strings, so a swap would compile and move URLs between sizes.
            TalvoTorWebModelsWmBonusCampaignImage ____result = new TalvoTorWebModelsWmBonusCampaignImage(__Large__, __Medium__, __Mini__, __Small__, __Thumb__, __Tiny__);
            reader.Depth--;
            return ____result;
        }
    }
}
