/*
 * Converts a market section row model of fourteen fields (integers, strings, booleans, decimals
 * and a nested statistics model) to and from a MessagePack map keyed by property name. Serialize
 * writes all fourteen entries in a fixed order, copying pre-encoded key bytes and handing strings,
 * decimals and the statistics object to formatters from the options' resolver. Deserialize reads
 * keys in any order, dispatching by key length and then by AutomataKeyGen keys or direct byte
 * comparison. It fills locals that start at their type defaults, skips keys it does not recognise
 * and passes the values to the constructor after the map is consumed.
 */
#pragma warning disable CS1591, CS0612, CS0618

using MessagePack;
using System;
using System.Buffers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketSectionRowModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionRowModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns one key as written on the wire, header byte first, for
        /// WriteRaw; the longer ones are reused by Deserialize with that byte sliced off.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_RowNo()
        {
            return new byte[6] { 165, 82, 111, 119, 78, 111 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[3] { 162, 73, 100 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Name()
        {
            return new byte[5] { 164, 78, 97, 109, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_ImageUrl()
        {
            return new byte[9] { 168, 73, 109, 97, 103, 101, 85, 114, 108 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Currency()
        {
            return new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_HasDiscount()
        {
            return new byte[12]
            {
                171, 72, 97, 115, 68, 105, 115, 99, 111, 117,
                110, 116
            };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_IsGiftCard()
        {
            return new byte[11]
            {
                170, 73, 115, 71, 105, 102, 116, 67, 97, 114,
                100
            };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Price()
        {
            return new byte[6] { 165, 80, 114, 105, 99, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_PartnerRewardPercent()
        {
            return new byte[21]
            {
                180, 80, 97, 114, 116, 110, 101, 114, 82, 101,
                119, 97, 114, 100, 80, 101, 114, 99, 101, 110, 116
            };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_SellerRating()
        {
            return new byte[13]
            {
                172, 83, 101, 108, 108, 101, 114, 82, 97, 116,
                105, 110, 103
            };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Summpay()
        {
            return new byte[8] { 167, 83, 117, 109, 109, 112, 97, 121 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_SellerId()
        {
            return new byte[9] { 168, 83, 101, 108, 108, 101, 114, 73, 100 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_SellerName()
        {
            return new byte[11]
            {
                170, 83, 101, 108, 108, 101, 114, 78, 97, 109,
                101
            };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Statistics()
        {
            return new byte[11]
            {
                170, 83, 116, 97, 116, 105, 115, 116, 105, 99,
                115
            };
        }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionRowModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Fourteen must equal the pairs written below; a property added to the model needs a
            // new span, a write pair here, a larger count and a read branch in Deserialize.
            writer.WriteMapHeader(14);
            writer.WriteRaw(GetSpan_RowNo());
            writer.Write(value.RowNo);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_ImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ImageUrl, options);
            writer.WriteRaw(GetSpan_Currency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_HasDiscount());
            // Booleans and integers use the writer's primitive overloads, which choose the compact
            // encoding for the value.
            writer.Write(value.HasDiscount);
            writer.WriteRaw(GetSpan_IsGiftCard());
            writer.Write(value.IsGiftCard);
            writer.WriteRaw(GetSpan_Price());
            // Decimals go through the resolver's decimal formatter rather than a writer primitive,
            // and Deserialize reads them through the same formatter type, so both sides agree on
            // the encoding.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
            writer.WriteRaw(GetSpan_PartnerRewardPercent());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PartnerRewardPercent, options);
            writer.WriteRaw(GetSpan_SellerRating());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.SellerRating, options);
            writer.WriteRaw(GetSpan_Summpay());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Summpay, options);
            writer.WriteRaw(GetSpan_SellerId());
            writer.Write(value.SellerId);
            writer.WriteRaw(GetSpan_SellerName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SellerName, options);
            writer.WriteRaw(GetSpan_Statistics());
            // The nested statistics model is written by its own formatter from the resolver; a
            // null reference is passed to it unchanged.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodStatisticsModel>().Serialize(ref writer, value.Statistics, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionRowModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this object against the configured maximum nesting before the
            // nested statistics model is read; the decrement before returning undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int num = reader.ReadMapHeader();
            // Each local starts at its type default, which is what the model receives for any key
            // missing from the input; a repeated key leaves its last value.
            int rowNo = 0;
            int id = 0;
            string name = null;
            string imageUrl = null;
            string currency = null;
            bool hasDiscount = false;
            bool isGiftCard = false;
            decimal price = default(decimal);
            decimal partnerRewardPercent = default(decimal);
            decimal sellerRating = default(decimal);
            decimal summpay = default(decimal);
            int sellerId = 0;
            string sellerName = null;
            global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodStatisticsModel statistics = null;
            for (int i = 0; i < num; i++)
            {
                ReadOnlySpan<byte> readOnlySpan = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Length selects a group of candidate keys; an unknown length, or an unmatched key
                // within a group, skips the value so unknown fields are tolerated.
                switch (readOnlySpan.Length)
                {
                    case 5:
                        // Two five-byte keys share this length; the key value alone picks price or
                        // row number.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan))
                        {
                            case 435459551824uL:
                                price = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            case 478057819986uL:
                                rowNo = reader.ReadInt32();
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 25673uL)
                        {
                            id = reader.ReadInt32();
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 1701667150uL)
                        {
                            name = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    case 8:
                        // Three eight-byte keys are told apart by a single key value, selecting
                        // seller id, image URL or currency.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan))
                        {
                            case 7226432857028978003uL:
                                sellerId = reader.ReadInt32();
                                break;
                            case 7814402197455727945uL:
                                imageUrl = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 8746956283274491203uL:
                                currency = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    // Only one key has this length, so it is compared byte for byte with the
                    // stored key minus its first byte, the header that ReadStringSpan has already
                    // consumed.
                    case 11:
                        if (readOnlySpan.SequenceEqual(GetSpan_HasDiscount().Slice(1)))
                        {
                            hasDiscount = reader.ReadBoolean();
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    case 10:
                        // GetKey takes up to eight bytes per call and advances the span, so
                        // ten-byte keys are matched in two steps: the first eight bytes choose a
                        // candidate here, and a second call must match its last two bytes.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan))
                        {
                            case 7008573428320400201uL:
                                // A ten-byte key that shares these first eight bytes but ends
                                // differently falls to the else branch and has its value skipped.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 25714uL)
                                {
                                    isGiftCard = reader.ReadBoolean();
                                }
                                else
                                {
                                    reader.Skip();
                                }
                                break;
                            case 7011667449798747475uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 25965uL)
                                {
                                    sellerName = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                }
                                else
                                {
                                    reader.Skip();
                                }
                                break;
                            case 7598825368042173523uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 29539uL)
                                {
                                    statistics = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodStatisticsModel>().Deserialize(ref reader, options);
                                }
                                else
                                {
                                    reader.Skip();
                                }
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    // The twenty-byte key has no rival of the same length and is compared directly
                    // against the stored key without its header byte.
                    case 20:
                        if (readOnlySpan.SequenceEqual(GetSpan_PartnerRewardPercent().Slice(1)))
                        {
                            partnerRewardPercent = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    // Likewise a single twelve-byte key, compared byte for byte; a match reads the
                    // seller rating through the decimal formatter.
                    case 12:
                        if (readOnlySpan.SequenceEqual(GetSpan_SellerRating().Slice(1)))
                        {
                            sellerRating = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    case 7:
                        // The only seven-byte key fits one key value; a match reads the decimal
                        // summpay field.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref readOnlySpan) == 34165607682110803uL)
                        {
                            summpay = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        }
                        else
                        {
                            reader.Skip();
                        }
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // All fourteen values go to the constructor in its parameter order; arguments of the
            // same type, such as the four decimals or the three integers, would still compile if
            // reordered and would silently swap fields.
            global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionRowModel result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketSectionRowModel(rowNo, id, name, imageUrl, currency, hasDiscount, isGiftCard, price, partnerRewardPercent, sellerRating, summpay, sellerId, sellerName, statistics);
            reader.Depth--;
            return result;
        }
    }
}
