/*
 * Converts the campaign model to and from a MessagePack map of twenty-two named properties:
 * decimals, strings, integers, dates, nullable integers, a double and a nested place model.
 * Serialize writes the map header and then, in a fixed order, each pre-encoded key span followed
 * by its value. Integers and the double go straight to the writer, and every other value goes
 * through the formatter the options' resolver supplies. Deserialize accepts keys in any order. It
 * dispatches first on key length, then on the first eight bytes packed into an integer by GetKey,
 * and then checks the remaining bytes, skipping any value whose key does not match. It builds the
 * model through its constructor, so properties absent from the input stay at their defaults.
 */
using System;
using System.Runtime.CompilerServices;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMegasellerCampaignModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel>
    {
        /// <summary>
        /// Each span is the key's wire form: one string-header byte, then the key bytes. Readers
        /// compare against slices that drop that header, along with any bytes already matched.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };
        private static ReadOnlySpan<byte> GetSpan_PriceCurrency() => new byte[] { 173, 80, 114, 105, 99, 101, 67, 117, 114, 114, 101, 110, 99, 121 };
        private static ReadOnlySpan<byte> GetSpan_Promocode() => new byte[] { 169, 80, 114, 111, 109, 111, 99, 111, 100, 101 };
        private static ReadOnlySpan<byte> GetSpan_CouponType() => new byte[] { 170, 67, 111, 117, 112, 111, 110, 84, 121, 112, 101 };
        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_CategoryId() => new byte[] { 170, 67, 97, 116, 101, 103, 111, 114, 121, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_UserImageUrl() => new byte[] { 172, 85, 115, 101, 114, 73, 109, 97, 103, 101, 85, 114, 108 };
        private static ReadOnlySpan<byte> GetSpan_BigImageUrl() => new byte[] { 171, 66, 105, 103, 73, 109, 97, 103, 101, 85, 114, 108 };
        private static ReadOnlySpan<byte> GetSpan_CreatedAt() => new byte[] { 169, 67, 114, 101, 97, 116, 101, 100, 65, 116 };
        private static ReadOnlySpan<byte> GetSpan_DateBegin() => new byte[] { 169, 68, 97, 116, 101, 66, 101, 103, 105, 110 };
        private static ReadOnlySpan<byte> GetSpan_DateEnd() => new byte[] { 167, 68, 97, 116, 101, 69, 110, 100 };
        private static ReadOnlySpan<byte> GetSpan_CouponDateEnd() => new byte[] { 173, 67, 111, 117, 112, 111, 110, 68, 97, 116, 101, 69, 110, 100 };
        private static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        private static ReadOnlySpan<byte> GetSpan_ExtraDescription() => new byte[] { 176, 69, 120, 116, 114, 97, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 };
        private static ReadOnlySpan<byte> GetSpan_Discount() => new byte[] { 168, 68, 105, 115, 99, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_CouponNumber() => new byte[] { 172, 67, 111, 117, 112, 111, 110, 78, 117, 109, 98, 101, 114 };
        private static ReadOnlySpan<byte> GetSpan_CouponLimitPerUser() => new byte[] { 178, 67, 111, 117, 112, 111, 110, 76, 105, 109, 105, 116, 80, 101, 114, 85, 115, 101, 114 };
        private static ReadOnlySpan<byte> GetSpan_CouponValidityDays() => new byte[] { 178, 67, 111, 117, 112, 111, 110, 86, 97, 108, 105, 100, 105, 116, 121, 68, 97, 121, 115 };
        private static ReadOnlySpan<byte> GetSpan_Place() => new byte[] { 165, 80, 108, 97, 99, 101 };
        private static ReadOnlySpan<byte> GetSpan_MetaTitle() => new byte[] { 169, 77, 101, 116, 97, 84, 105, 116, 108, 101 };
        private static ReadOnlySpan<byte> GetSpan_MetaDescription() => new byte[] { 175, 77, 101, 116, 97, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 };
        private static ReadOnlySpan<byte> GetSpan_MetaKeywords() => new byte[] { 172, 77, 101, 116, 97, 75, 101, 121, 119, 111, 114, 100, 115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Must match the twenty-two key/value pairs written below. Adding or removing a
            // property without updating this count corrupts the map layout.
            writer.WriteMapHeader(22);
            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
            writer.WriteRaw(GetSpan_PriceCurrency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PriceCurrency, options);
            writer.WriteRaw(GetSpan_Promocode());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Promocode, options);
            writer.WriteRaw(GetSpan_CouponType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CouponType, options);
            writer.WriteRaw(GetSpan_Id());
            // Id, CategoryId and Discount are written directly rather than through the resolver.
            // Deserialize mirrors this with ReadInt32 and ReadDouble, so both sides must change
            // together.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_CategoryId());
            writer.Write(value.CategoryId);
            writer.WriteRaw(GetSpan_UserImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.UserImageUrl, options);
            writer.WriteRaw(GetSpan_BigImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.BigImageUrl, options);
            writer.WriteRaw(GetSpan_CreatedAt());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.CreatedAt, options);
            writer.WriteRaw(GetSpan_DateBegin());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.DateBegin, options);
            writer.WriteRaw(GetSpan_DateEnd());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.DateEnd, options);
            writer.WriteRaw(GetSpan_CouponDateEnd());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.CouponDateEnd, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_ExtraDescription());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ExtraDescription, options);
            writer.WriteRaw(GetSpan_Discount());
            writer.Write(value.Discount);
            writer.WriteRaw(GetSpan_CouponNumber());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CouponNumber, options);
            writer.WriteRaw(GetSpan_CouponLimitPerUser());
            // Nullable integers go through the resolver's int? formatter, which lets a null value
            // round-trip rather than collapse to zero.
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.CouponLimitPerUser, options);
            writer.WriteRaw(GetSpan_CouponValidityDays());
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.CouponValidityDays, options);
            writer.WriteRaw(GetSpan_Place());
            // The nested place model is handled by whatever formatter the resolver returns for its
            // type. Its own depth step nests inside this one.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerPlaceModel>().Serialize(ref writer, value.Place, options);
            writer.WriteRaw(GetSpan_MetaTitle());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MetaTitle, options);
            writer.WriteRaw(GetSpan_MetaDescription());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MetaDescription, options);
            writer.WriteRaw(GetSpan_MetaKeywords());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MetaKeywords, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Increments the reader depth and throws past the configured limit. The matching
            // decrement happens after the loop.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Defaults used for keys that never appear. When a key is repeated, the last
            // occurrence wins.
            var __Price__ = default(decimal);
            var __PriceCurrency__ = default(string);
            var __Promocode__ = default(string);
            var __CouponType__ = default(string);
            var __Id__ = default(int);
            var __CategoryId__ = default(int);
            var __UserImageUrl__ = default(string);
            var __BigImageUrl__ = default(string);
            var __CreatedAt__ = default(DateTime);
            var __DateBegin__ = default(DateTime);
            var __DateEnd__ = default(DateTime);
            var __CouponDateEnd__ = default(DateTime);
            var __Name__ = default(string);
            var __ExtraDescription__ = default(string);
            var __Discount__ = default(double);
            var __CouponNumber__ = default(string);
            var __CouponLimitPerUser__ = default(int?);
            var __CouponValidityDays__ = default(int?);
            var __Place__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMegasellerPlaceModel);
            var __MetaTitle__ = default(string);
            var __MetaDescription__ = default(string);
            var __MetaKeywords__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                // Grouping by length first narrows each key to the few candidates of that size
                // before any byte comparison runs.
                switch (stringKey.Length)
                {
                    // Two keys share length five, so the packed value of all five bytes selects
                    // between them.
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435459026000UL:
                                __Place__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerPlaceModel>().Deserialize(ref reader, options);
                                continue;
                            case 435459551824UL:
                                __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    // For a thirteen-byte key, the first GetKey consumes eight bytes and advances
                    // the ref span. The second call packs the remaining five bytes, which must
                    // equal the second constant.
                    case 13:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7008848345002504003UL:
                                // A match on the first eight bytes alone is not enough, because
                                // another key could share them. The tail check rejects such keys
                                // and skips their value.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 431346771316UL)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __CouponDateEnd__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 8247572395337544272UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 521359222130UL)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __PriceCurrency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    // For nine-byte keys, GetKey consumes eight bytes and leaves exactly one, so
                    // stringKey[0] here is the final byte of the key.
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7237112456436216400UL:
                                // The last byte is checked per branch, and a mismatch skips the
                                // value instead of assigning it.
                                if (stringKey[0] != (byte)101)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __Promocode__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 4712002660661031491UL:
                                if (stringKey[0] != (byte)116)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __CreatedAt__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 7595150632428003652UL:
                                if (stringKey[0] != (byte)110)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __DateBegin__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 7814987064527840589UL:
                                if (stringKey[0] != (byte)101)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __MetaTitle__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    // For ten-byte keys, eight bytes are consumed first and the remaining two are
                    // packed and compared in each branch.
                    case 10:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8742734201540144963UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25968UL)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __CouponType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8751179515808735555UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                // This is read directly as an int, matching writer.Write(int) in
                                // Serialize.
                                __CategoryId__ = reader.ReadInt32();
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    // Two-byte key handled in a single GetKey call. The same constant also serves
                    // as the tail check for one ten-byte key above.
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto default; }

                        __Id__ = reader.ReadInt32();
                        continue;
                    // For twelve-byte keys, the first eight bytes choose the branch and the
                    // remaining four are compared as a second packed value.
                    case 12:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7449355420866802517UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1819432293UL)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __UserImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8452814975528169283UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1919246957UL)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __CouponNumber__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8609023537127384397UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1935962735UL)
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __MetaKeywords__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    // Eleven-, fifteen- and sixteen-byte keys each have one candidate, so they are
                    // compared in full against the span with its header byte dropped.
                    case 11:
                        if (!stringKey.SequenceEqual(GetSpan_BigImageUrl().Slice(1)))
                            goto default;

                        __BigImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // A seven-byte key fits in one GetKey call, so a single comparison decides
                        // the match.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28268742004990276UL) { goto default; }

                        __DateEnd__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) { goto default; }

                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 16:
                        if (!stringKey.SequenceEqual(GetSpan_ExtraDescription().Slice(1)))
                            goto default;

                        __ExtraDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8389772277108140356UL) { goto default; }

                        // Read directly as a double, mirroring writer.Write(double) in Serialize.
                        __Discount__ = reader.ReadDouble();
                        continue;
                    // The two eighteen-byte keys share no first eight bytes, so GetKey picks the
                    // branch. The remaining ten bytes are then compared against the stored span.
                    case 18:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7013914894583295811UL:
                                // Slice(9) skips the header byte plus the eight bytes already
                                // consumed, leaving the ten-byte tail to compare against the
                                // advanced stringKey. For example, 19 span bytes minus 9 gives 10,
                                // and 18 key bytes minus 8 gives 10.
                                if (!stringKey.SequenceEqual(GetSpan_CouponValidityDays().Slice(9)))
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __CouponValidityDays__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                                continue;
                            case 7587560897119612739UL:
                                if (!stringKey.SequenceEqual(GetSpan_CouponLimitPerUser().Slice(9)))
                                {
                                    reader.Skip();
                                    continue;
                                }

                                __CouponLimitPerUser__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                                continue;
                            default:
                                reader.Skip();
                                continue;
                        }
                    case 15:
                        if (!stringKey.SequenceEqual(GetSpan_MetaDescription().Slice(1)))
                            goto default;

                        __MetaDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Unknown lengths skip the value so the loop stays aligned on key/value pairs.
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // Arguments are passed by position, so their order must follow the model constructor's
            // parameters rather than the wire order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel(__Price__, __PriceCurrency__, __Promocode__, __CouponType__, __Id__, __CategoryId__, __UserImageUrl__, __BigImageUrl__, __CreatedAt__, __DateBegin__, __DateEnd__, __CouponDateEnd__, __Name__, __ExtraDescription__, __Discount__, __CouponNumber__, __CouponLimitPerUser__, __CouponValidityDays__, __Place__, __MetaTitle__, __MetaDescription__, __MetaKeywords__);
            // Undoes the DepthStep above so that sibling and enclosing values see the correct
            // nesting depth.
            reader.Depth--;
            return ____result;
        }
    }
}
