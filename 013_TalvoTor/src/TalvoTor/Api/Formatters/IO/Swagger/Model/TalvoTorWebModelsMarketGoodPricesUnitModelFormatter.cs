/*
 * Converts the unit-pricing model to and from a twelve-entry MessagePack map mixing strings,
 * decimals, integers and a list of nullable integers. Serialize writes each pre-encoded key raw,
 * then the value. Decimals, strings and the list go through resolver formatters, while the
 * integers use the writer's primitive overloads. Deserialize routes each key by length and then by
 * content into one of twelve locals. Several keys share a prefix, so some matches compare the key
 * in eight-byte chunks. The model is built from the locals once every entry has been read.
 */
#pragma warning disable 1591
#pragma warning disable 168

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketGoodPricesUnitModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPricesUnitModel>
    {

        /// <summary>
        /// Each span is a header byte followed by the key text. WriteRaw emits it whole, and the
        /// byte-for-byte checks compare against Slice(1), which drops the header.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitName() { return new byte[] {168, 85, 110, 105, 116, 78, 97, 109, 101}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitAmount() { return new byte[] {170, 85, 110, 105, 116, 65, 109, 111, 117, 110, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitAmountDesc() { return new byte[] {174, 85, 110, 105, 116, 65, 109, 111, 117, 110, 116, 68, 101, 115, 99}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitCurrency() { return new byte[] {172, 85, 110, 105, 116, 67, 117, 114, 114, 101, 110, 99, 121}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitCnt() { return new byte[] {167, 85, 110, 105, 116, 67, 110, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitCntMin() { return new byte[] {170, 85, 110, 105, 116, 67, 110, 116, 77, 105, 110}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitCntMax() { return new byte[] {170, 85, 110, 105, 116, 67, 110, 116, 77, 97, 120}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitCntD() { return new byte[] {168, 85, 110, 105, 116, 67, 110, 116, 68}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitCntMinD() { return new byte[] {171, 85, 110, 105, 116, 67, 110, 116, 77, 105, 110, 68}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitCntMaxD() { return new byte[] {171, 85, 110, 105, 116, 67, 110, 116, 77, 97, 120, 68}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitCntDesc() { return new byte[] {171, 85, 110, 105, 116, 67, 110, 116, 68, 101, 115, 99}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_UnitFixed() { return new byte[] {169, 85, 110, 105, 116, 70, 105, 120, 101, 100}; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPricesUnitModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the twelve pairs written below. Adding a property means
            // updating this number, the spans, the dispatch switch, a FORMAT_ label and the
            // constructor call.
            writer.WriteMapHeader(12);
            writer.WriteRaw(GetSpan_UnitName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.UnitName, options);
            writer.WriteRaw(GetSpan_UnitAmount());
            // Decimal values go through the resolver, so their encoding depends on the decimal
            // formatter the options supply.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.UnitAmount, options);
            writer.WriteRaw(GetSpan_UnitAmountDesc());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.UnitAmountDesc, options);
            writer.WriteRaw(GetSpan_UnitCurrency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.UnitCurrency, options);
            writer.WriteRaw(GetSpan_UnitCnt());
            // The three integer counts use the writer's primitive overloads with no resolver
            // lookup. Deserialize reads each with ReadInt32.
            writer.Write(value.UnitCnt);
            writer.WriteRaw(GetSpan_UnitCntMin());
            writer.Write(value.UnitCntMin);
            writer.WriteRaw(GetSpan_UnitCntMax());
            writer.Write(value.UnitCntMax);
            writer.WriteRaw(GetSpan_UnitCntD());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.UnitCntD, options);
            writer.WriteRaw(GetSpan_UnitCntMinD());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.UnitCntMinD, options);
            writer.WriteRaw(GetSpan_UnitCntMaxD());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.UnitCntMaxD, options);
            writer.WriteRaw(GetSpan_UnitCntDesc());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.UnitCntDesc, options);
            writer.WriteRaw(GetSpan_UnitFixed());
            // The list of nullable integers goes through the resolver, so null elements are
            // encoded as well as numbers.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<int?>>().Serialize(ref writer, value.UnitFixed, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPricesUnitModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is raised here and lowered just before the return, so nested reads such as the
            // list count one extra level.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop runs once per entry in the input. Missing keys keep defaults (null, zero or
            // a null list), and repeated keys overwrite.
            var length = reader.ReadMapHeader();
            var __UnitName__ = default(string);
            var __UnitAmount__ = default(decimal);
            var __UnitAmountDesc__ = default(string);
            var __UnitCurrency__ = default(string);
            var __UnitCnt__ = default(int);
            var __UnitCntMin__ = default(int);
            var __UnitCntMax__ = default(int);
            var __UnitCntD__ = default(decimal);
            var __UnitCntMinD__ = default(decimal);
            var __UnitCntMaxD__ = default(decimal);
            var __UnitCntDesc__ = default(string);
            var __UnitFixed__ = default(global::System.Collections.Generic.List<int?>);

            for (int i = 0; i < length; i++)
            {
                // Only the key's bytes without their header are returned, so the length switch
                // below works on the text length.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // An unrecognised key has its value skipped so the next iteration starts on a
                    // key.
                    FAIL:
                        reader.Skip();
                        continue;
                    // Two keys have length 8. One GetKey result covers all eight bytes, so the
                    // inner switch tells them apart directly.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 4932688727872466517UL:
                                goto FORMAT_7;                            case 7308604759880592981UL:
                                goto FORMAT_0;                            default:
                                goto FAIL;
                        }

                    case 10:
                        // GetKey takes the span by ref and advances it. This first call reads the
                        // first eight bytes, and any later call reads what remains.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Two ten-byte keys share these first eight bytes. The second GetKey
                            // reads the last two bytes and picks FORMAT_5 or FORMAT_6.
                            case 5581207074213817941UL:
                                {
                                    var key2 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                                    switch (key2)
                                    {
                                        case 28265UL:
                                            goto FORMAT_5;                                        case 30817UL:
                                            goto FORMAT_6;                                        default:
                                            goto FAIL;
                                    }
                                }

                            // The third ten-byte key has a different first chunk, so only its last
                            // two bytes still need checking.
                            case 8462102352745819733UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29806UL) goto FAIL;
                                goto FORMAT_1;
                            default:
                                goto FAIL;
                        }

                    case 14:
                        // The 14- and 12-byte keys are each the only one of their length, so they
                        // are compared whole against the stored span minus its header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_UnitAmountDesc().Slice(1))) goto FAIL;
                        goto FORMAT_2;
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_UnitCurrency().Slice(1))) goto FAIL;
                        goto FORMAT_3;
                    case 7:
                        // The seven-byte key fits in one GetKey value.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772333293366869UL) goto FAIL;
                        goto FORMAT_4;
                    case 11:
                        // The eleven-byte keys reuse first-chunk values seen above. One matches
                        // the prefix shared by the ten-byte min/max pair, and the other matches
                        // the whole eight-byte key sent to FORMAT_7. The remaining three bytes
                        // decide in each case.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 5581207074213817941UL:
                                {
                                    var key2 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                                    switch (key2)
                                    {
                                        case 4484713UL:
                                            goto FORMAT_8;                                        case 4487265UL:
                                            goto FORMAT_9;                                        default:
                                            goto FAIL;
                                    }
                                }

                            case 4932688727872466517UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6517605UL) goto FAIL;
                                goto FORMAT_10;
                            default:
                                goto FAIL;
                        }

                    case 9:
                        // The nine-byte key is compared byte for byte with the stored span minus
                        // its header.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_UnitFixed().Slice(1))) goto FAIL;
                        goto FORMAT_11;
                }

                // The label numbers follow the order in which Serialize writes the properties.
                // Each label reads one value and continues the loop.
                FORMAT_0:
                __UnitName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_1:
                __UnitAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                continue;
                FORMAT_2:
                __UnitAmountDesc__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_3:
                __UnitCurrency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                // The count fields are read as 32-bit integers, matching the primitive writes in
                // Serialize.
                FORMAT_4:
                __UnitCnt__ = reader.ReadInt32();
                continue;
                FORMAT_5:
                __UnitCntMin__ = reader.ReadInt32();
                continue;
                FORMAT_6:
                __UnitCntMax__ = reader.ReadInt32();
                continue;
                FORMAT_7:
                __UnitCntD__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                continue;
                FORMAT_8:
                __UnitCntMinD__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                continue;
                FORMAT_9:
                __UnitCntMaxD__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                continue;
                FORMAT_10:
                __UnitCntDesc__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_11:
                __UnitFixed__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<int?>>().Deserialize(ref reader, options);
                continue;
            }

            // Arguments follow the constructor's parameter order, which here matches the FORMAT_
            // numbering.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPricesUnitModel(__UnitName__, __UnitAmount__, __UnitAmountDesc__, __UnitCurrency__, __UnitCnt__, __UnitCntMin__, __UnitCntMax__, __UnitCntD__, __UnitCntMinD__, __UnitCntMaxD__, __UnitCntDesc__, __UnitFixed__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 1591
