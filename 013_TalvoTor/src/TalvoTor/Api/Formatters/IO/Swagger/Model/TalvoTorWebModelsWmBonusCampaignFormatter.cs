/*
 * Converts bonus campaign objects to and from MessagePack maps keyed by property name, so a reader
 * does not depend on the order of fields. Serialize always writes the same thirteen entries. Each
 * key is copied from a pre-encoded byte span and each value is passed to the formatter that the
 * options' resolver supplies for its type. Deserialize reads whatever map arrives into locals,
 * routing each key first by its byte length and then by comparing its content, and only then
 * builds the object through its constructor. Category and Image values are handed to their own
 * formatters, which in turn handle the nested maps.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmBonusCampaignFormatter : IMessagePackFormatter<TalvoTorWebModelsWmBonusCampaign>
    {

        /// <summary>
        /// Each GetSpan_ helper returns a complete encoded map key, leading length byte included,
        /// so Serialize can copy it with WriteRaw without encoding the string again on every call;
        /// Deserialize reuses some of them through Slice(1).
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_PublicId() { return new byte[] { 168, 80, 117, 98, 108, 105, 99, 73, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_Description() { return new byte[] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static ReadOnlySpan<byte> GetSpan_Status() { return new byte[] { 166, 83, 116, 97, 116, 117, 115 }; }
        private static ReadOnlySpan<byte> GetSpan_DiscountDescription() { return new byte[] { 179, 68, 105, 115, 99, 111, 117, 110, 116, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static ReadOnlySpan<byte> GetSpan_DiscountAmount() { return new byte[] { 174, 68, 105, 115, 99, 111, 117, 110, 116, 65, 109, 111, 117, 110, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_DateStart() { return new byte[] { 169, 68, 97, 116, 101, 83, 116, 97, 114, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_DateEnd() { return new byte[] { 167, 68, 97, 116, 101, 69, 110, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_Category() { return new byte[] { 168, 67, 97, 116, 101, 103, 111, 114, 121 }; }
        private static ReadOnlySpan<byte> GetSpan_Image() { return new byte[] { 165, 73, 109, 97, 103, 101 }; }
        private static ReadOnlySpan<byte> GetSpan_StoreTargetUrl() { return new byte[] { 174, 83, 116, 111, 114, 101, 84, 97, 114, 103, 101, 116, 85, 114, 108 }; }
        private static ReadOnlySpan<byte> GetSpan_DetailsReferUrl() { return new byte[] { 175, 68, 101, 116, 97, 105, 108, 115, 82, 101, 102, 101, 114, 85, 114, 108 }; }
        private static ReadOnlySpan<byte> GetSpan_OriginUrl() { return new byte[] { 169, 79, 114, 105, 103, 105, 110, 85, 114, 108 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmBonusCampaign value, MessagePackSerializerOptions options)
        {
            // A null campaign is written as a single nil, and Deserialize turns that nil back into
            // null through TryReadNil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The entry count of 13 must equal the number of key/value pairs written below; if a
            // property is added or removed without changing it, readers will take a value as the
            // next key and misparse the stream.
            writer.WriteMapHeader(13);
            writer.WriteRaw(GetSpan_Name());
            // A null string still goes to the string formatter, so every key is written even when
            // its value is nil.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_PublicId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PublicId, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_Status());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Status, options);
            writer.WriteRaw(GetSpan_DiscountDescription());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DiscountDescription, options);
            writer.WriteRaw(GetSpan_DiscountAmount());
            // The decimal and DateTime values also go through the resolver rather than direct
            // writer calls, so the resolver configured in options decides how they are encoded.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DiscountAmount, options);
            writer.WriteRaw(GetSpan_DateStart());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.DateStart, options);
            writer.WriteRaw(GetSpan_DateEnd());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.DateEnd, options);
            writer.WriteRaw(GetSpan_Category());
            // A null Category or Image reaches its own formatter, which writes nil in place of a
            // nested map.
            formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmBonusCategory>().Serialize(ref writer, value.Category, options);
            writer.WriteRaw(GetSpan_Image());
            formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmBonusCampaignImage>().Serialize(ref writer, value.Image, options);
            writer.WriteRaw(GetSpan_StoreTargetUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StoreTargetUrl, options);
            writer.WriteRaw(GetSpan_DetailsReferUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DetailsReferUrl, options);
            writer.WriteRaw(GetSpan_OriginUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.OriginUrl, options);
        }

        public TalvoTorWebModelsWmBonusCampaign Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil on the wire yields null before the depth counter is touched, which is why no
            // Depth-- is needed on this path.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and enforces the nesting limit from options.Security;
            // the Depth-- before returning must balance it, or objects read after this one would
            // count as more deeply nested.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The loop runs on the count found in the stream, not on 13, so fewer entries are
            // accepted and extra entries are read and skipped.
            int length = reader.ReadMapHeader();
            // Every property starts at its default, so a key absent from the map gives null, zero
            // or default(DateTime) in the constructor call rather than an error.
            string __Name__ = default;
            string __PublicId__ = default;
            string __Description__ = default;
            string __Status__ = default;
            string __DiscountDescription__ = default;
            decimal __DiscountAmount__ = default(decimal);
            DateTime __DateStart__ = default(DateTime);
            DateTime __DateEnd__ = default(DateTime);
            TalvoTorWebModelsWmBonusCategory __Category__ = default;
            TalvoTorWebModelsWmBonusCampaignImage __Image__ = default;
            string __StoreTargetUrl__ = default;
            string __DetailsReferUrl__ = default;
            string __OriginUrl__ = default;

            // If a key appears twice, the later value overwrites the earlier one.
            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan returns the key's UTF-8 bytes without their header, and switching
                // on the byte count narrows the candidates before any content is compared.
                var ____key_span = CodeGenHelpers.ReadStringSpan(ref reader);
                var ____key_byteCount = ____key_span.Length;
                switch (____key_byteCount)
                {
                    case 4:
                        // AutomataKeyGen.GetKey packs up to the next eight bytes of the span into
                        // a ulong and advances the span past them, so a key of eight bytes or
                        // fewer is decided by a single comparison.
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 1701667150UL) goto default;
                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // Two known keys have eight bytes, so the packed value is tested against
                        // each in turn and anything else falls to default.
                        var key_ = AutomataKeyGen.GetKey(ref ____key_span);
                        if (key_ != 7226416381533779280UL)
                        {
                            if (key_ != 8751179515808735555UL) goto default;
                            __Category__ = formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmBonusCategory>().Deserialize(ref reader, options);
                            continue;
                        }

                        __PublicId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 126948300911699UL) goto default;
                        __Status__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        // Lengths 11, 15 and 19 each have only one candidate, so the whole span is
                        // compared with the stored key, with Slice(1) dropping its length byte.
                        if (!____key_span.SequenceEqual(GetSpan_Description().Slice(1))) goto default;
                        __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 19:
                        if (!____key_span.SequenceEqual(GetSpan_DiscountDescription().Slice(1))) goto default;
                        __DiscountDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 14:
                        // Two known keys have fourteen bytes: the first GetKey consumes eight
                        // bytes and picks the candidate, and a second GetKey must then match the
                        // remaining six, so a key that shares only its first eight bytes is still
                        // rejected.
                        var key_0 = AutomataKeyGen.GetKey(ref ____key_span);
                        if (key_0 != 8241961587753055315UL)
                        {
                            if (key_0 != 8389772277108140356UL) goto default;
                            if (AutomataKeyGen.GetKey(ref ____key_span) != 128017765461313UL) goto default;
                            __DiscountAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (AutomataKeyGen.GetKey(ref ____key_span) != 119238315763047UL) goto default;
                        __StoreTargetUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        // Two known keys have nine bytes: after GetKey consumes eight, one byte is
                        // left in the span, and it is checked directly at index 0.
                        var key = AutomataKeyGen.GetKey(ref ____key_span);
                        if (key != 8238612492329775695UL)
                        {
                            if (key != 8241996694597951812UL || ____key_span[0] != 116) goto default;
                            __DateStart__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (____key_span[0] != 108) goto default;
                        __OriginUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 28268742004990276UL) goto default;
                        __DateEnd__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 435526135113UL) goto default;
                        __Image__ = formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmBonusCampaignImage>().Deserialize(ref reader, options);
                        continue;
                    case 15:
                        if (!____key_span.SequenceEqual(GetSpan_DetailsReferUrl().Slice(1))) goto default;
                        __DetailsReferUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Keys that match nothing, including those reaching here through goto default
                    // after a partial match, have their value skipped so the reader stays aligned
                    // on the next key.
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // The arguments follow the same order as Serialize writes them; several adjacent ones
            // are strings, so a swapped argument would still compile and silently exchange field
            // contents.
            TalvoTorWebModelsWmBonusCampaign ____result = new TalvoTorWebModelsWmBonusCampaign(__Name__, __PublicId__, __Description__, __Status__, __DiscountDescription__, __DiscountAmount__, __DateStart__, __DateEnd__, __Category__, __Image__, __StoreTargetUrl__, __DetailsReferUrl__, __OriginUrl__);
            // This undoes the DepthStep taken on entry.
            reader.Depth--;
            return ____result;
        }
    }
}
