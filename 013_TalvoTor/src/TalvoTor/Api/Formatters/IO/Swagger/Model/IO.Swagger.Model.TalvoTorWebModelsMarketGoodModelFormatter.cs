/*
 * Converts a full product record to and from a MessagePack map keyed by property name. Nested
 * values such as Seller, Statistics, the lists and the text, file and unit objects are handed to
 * whatever formatter the resolver returns for their types. Serialize writes the 23 first keys from
 * prebuilt spans and the remaining keys as plain strings. Deserialize routes each key by byte
 * length and packed GetKey numbers, and hands every key the switch does not take to ReadAdded,
 * which matches by decoded text. The first values feed the constructor, while the added ones are
 * gathered in a scratch instance and copied onto the result.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 693

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Converts a full product record, including nested prices, discounts, previews, options,
    /// seller and statistics, as a 50-entry map keyed by property name (23 first keys, then the
    /// comment and the 26 per-currency prices).
    /// </summary>
    public sealed class TalvoTorWebModelsMarketGoodModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodModel>
    {

        /// <summary>
        /// Keys are written in a fixed order, but readers do not rely on it. Deserialize matches by
        /// key, so reordering these writes changes nothing as long as the count stays right.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null product is written as one nil value. Deserialize reads that nil back as null
            // before touching the depth counter.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // One resolver lookup serves every string and nested value below.
            // GetFormatterWithVerify throws when the resolver has no formatter for a type, which
            // stops the write partway through the map.
            var formatterResolver = options.Resolver;
            // The value 50 must equal the number of key/value pairs written below. When a property
            // is added or removed, the count, the writes, the locals, the switch and the
            // constructor call must all change together.
            writer.WriteMapHeader(50);

            // Each first key is copied as already encoded bytes from its GetSpan method, so no key
            // string is encoded here. Its value follows at once so the pair stays adjacent.
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);

            // Id, SectionId and OptionsCheck are ints written directly by the writer. Deserialize
            // must read each of them back with ReadInt32 under the branch for its key length.
            writer.WriteRaw(GetSpan_SectionId());
            writer.Write(value.SectionId);

            writer.WriteRaw(GetSpan_Name());
            // A null string goes to the resolver's string formatter as is. This method makes no
            // null check before delegating, and the same holds for every reference value below.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);

            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);

            writer.WriteRaw(GetSpan_WebSiteProductUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.WebSiteProductUrl, options);

            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);

            writer.WriteRaw(GetSpan_AdditionalDescription());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AdditionalDescription, options);

            writer.WriteRaw(GetSpan_PropGoods());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PropGoods, options);

            // AvailableCount is a string property, so it travels as a string and not as a number.
            // A reader must not expect an integer under this key.
            writer.WriteRaw(GetSpan_AvailableCount());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AvailableCount, options);

            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);

            writer.WriteRaw(GetSpan_Collection());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Collection, options);

            writer.WriteRaw(GetSpan_ImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ImageUrl, options);

            writer.WriteRaw(GetSpan_OptionsCheck());
            writer.Write(value.OptionsCheck);

            writer.WriteRaw(GetSpan_Prices());
            // No null check is made before delegating, so the list formatter from the resolver
            // decides how a null Prices list is written. The same applies to the other lists and
            // nested objects.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPriceModel>>().Serialize(ref writer, value.Prices, options);

            writer.WriteRaw(GetSpan_TextInfo());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodTextInfoModel>().Serialize(ref writer, value.TextInfo, options);

            writer.WriteRaw(GetSpan_FileInfo());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodFileInfoModel>().Serialize(ref writer, value.FileInfo, options);

            writer.WriteRaw(GetSpan_DiscountInfo());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountInfoModel>>().Serialize(ref writer, value.DiscountInfo, options);

            writer.WriteRaw(GetSpan_Statistics());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoStatisticsModel>().Serialize(ref writer, value.Statistics, options);

            writer.WriteRaw(GetSpan_Seller());
            // Seller and Statistics are encoded by the formatter the resolver returns for their
            // types. Deserialize must use a resolver that returns matching formatters to read them
            // back.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoSellerModel>().Serialize(ref writer, value.Seller, options);

            writer.WriteRaw(GetSpan_Previews());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPreviewModel>>().Serialize(ref writer, value.Previews, options);

            writer.WriteRaw(GetSpan_PricesUnit());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPricesUnitModel>().Serialize(ref writer, value.PricesUnit, options);

            writer.WriteRaw(GetSpan_Options());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionModel>>().Serialize(ref writer, value.Options, options);

            writer.WriteRaw(GetSpan_Units());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodUnitsModel>().Serialize(ref writer, value.Units, options);

            // The keys added after the first 23 are written as plain strings.
            writer.Write("Comment"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Comment, options);
            // Prices are encoded by the resolver's decimal formatter. Each key string must match a
            // case label in ReadAdded exactly, including letter case, or the value is skipped on
            // read.
            writer.Write("PriceBitcoin"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceBitcoin, options);
            writer.Write("PriceBlackcoin"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceBlackcoin, options);
            writer.Write("PriceDash"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceDash, options);
            writer.Write("PriceEthereum"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceEthereum, options);
            writer.Write("PriceIfludac"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceIfludac, options);
            writer.Write("PriceKladcoin"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceKladcoin, options);
            writer.Write("PriceMatrixcoin"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceMatrixcoin, options);
            writer.Write("PriceNexium"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceNexium, options);
            writer.Write("PriceRightcoin"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceRightcoin, options);
            writer.Write("PriceWmbtc"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmbtc, options);
            writer.Write("PriceWmbst"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmbst, options);
            writer.Write("PriceWmusdb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmusdb, options);
            writer.Write("PriceWmeurb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmeurb, options);
            writer.Write("PriceWmrubb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmrubb, options);
            writer.Write("PriceWmzwdb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmzwdb, options);
            writer.Write("PriceWmuahb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmuahb, options);
            writer.Write("PriceWmbcbb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmbcbb, options);
            writer.Write("PriceWmbelb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmbelb, options);
            writer.Write("PriceWmgbpb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmgbpb, options);
            writer.Write("PriceWmsamp"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmsamp, options);
            writer.Write("PriceWmuzsb"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmuzsb, options);
            writer.Write("PriceWmvendist"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmvendist, options);
            writer.Write("PriceWmWLG"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmWLG, options);
            writer.Write("PriceWmWMPOINT"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmWMPOINT, options);
            writer.Write("PriceWmWMX"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmWMX, options);
            // This is the 50th pair. Adding a key after it also means adding a case in ReadAdded
            // and a copy line after the constructor call in Deserialize.
            writer.Write("PriceWmWMZ"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PriceWmWMZ, options);
        }

        /// <summary>
        /// Returns null for a nil. Otherwise it reads a map whose pairs may arrive in any order;
        /// absent keys keep their defaults and a repeated key keeps the last value read.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's depth and throws once the limit in options.Security is
            // passed, which bounds how far nested values may go. The matching decrement comes just
            // before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // ReadMapHeader throws if the next value is not a map, so a product encoded as an
            // array is rejected here instead of misread.
            var length = reader.ReadMapHeader();
            // These locals start at the values that absent keys leave in the result: 0 for the
            // ints, null for strings, lists and nested objects.
            var __Id__ = default(int);
            var __SectionId__ = default(int);
            var __Name__ = default(string);
            var __Url__ = default(string);
            var __WebSiteProductUrl__ = default(string);
            var __Description__ = default(string);
            var __AdditionalDescription__ = default(string);
            var __PropGoods__ = default(string);
            var __AvailableCount__ = default(string);
            var __Type__ = default(string);
            var __Collection__ = default(string);
            var __ImageUrl__ = default(string);
            // OptionsCheck defaults to 0 like Id and SectionId, so a map without that key yields 0
            // and not a missing value.
            var __OptionsCheck__ = default(int);
            var __Prices__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPriceModel>);
            var __TextInfo__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodTextInfoModel);
            var __FileInfo__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodFileInfoModel);
            var __DiscountInfo__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountInfoModel>);
            var __Statistics__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoStatisticsModel);
            var __Seller__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoSellerModel);
            var __Previews__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPreviewModel>);
            var __PricesUnit__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPricesUnitModel);
            var __Options__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionModel>);
            var __Units__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodUnitsModel);
            // Holds the values of the keys added after the first 23 until the result is built.
            var __added__ = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodModel();

            // Each pass consumes exactly one key and one value, by a matched read, by ReadAdded or
            // by Skip. Consuming more or fewer would shift every later pair.
            for (int i = 0; i < length; i++)
            {
                // The key is read before its value, so the branch that claims this key must read
                // exactly that key's value next.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // GetKey advances stringKey, so the whole key is kept for the added keys.
                var __key__ = stringKey;
                // The byte length narrows the candidates first, and GetKey numbers or a byte
                // comparison then decide. A key whose length matches but whose bytes do not
                // reaches the break below and then ReadAdded.
                switch (stringKey.Length)
                {
                    // A two-byte key is whole in one GetKey number, so this comparison alone
                    // identifies it.
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            __Id__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    // GetKey consumes 8 of the nine bytes, leaving one byte in stringKey. The
                    // packed number picks the candidate key and stringKey[0] confirms its last
                    // byte.
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 5291289110921831763UL:
                                // Without this last-byte check, a key that agrees in its first 8
                                // bytes but ends differently would be read as SectionId.
                                if (stringKey[0] == 100)
                                {
                                    __SectionId__ = reader.ReadInt32();
                                    continue;
                                }
                                break;
                            case 7237125478827389520UL:
                                if (stringKey[0] == 115)
                                {
                                    __PropGoods__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                    // The two four-byte keys each fit in one GetKey number, so each case is a full
                    // match and reads its value with no further check.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701869908UL:
                                __Type__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    // A three-byte key is settled by one GetKey number. Any other three-byte key
                    // drops through to ReadAdded.
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7107157UL)
                        {
                            __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    // Keys longer than 8 bytes with no other key of the same length are compared
                    // whole against their GetSpan bytes. Slice(1) drops the first byte, which
                    // WriteRaw emits ahead of the key text but ReadStringSpan does not return.
                    case 17:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_WebSiteProductUrl().Slice(1)))
                        {
                            __WebSiteProductUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 11:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Description().Slice(1)))
                        {
                            __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 21:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AdditionalDescription().Slice(1)))
                        {
                            __AdditionalDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    // AvailableCount is the only fourteen-byte key, so one byte comparison
                    // decides. A fourteen-byte added key such as PriceBlackcoin fails it and goes
                    // to ReadAdded.
                    case 14:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AvailableCount().Slice(1)))
                        {
                            __AvailableCount__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    // Ten-byte keys take two GetKey calls. The first consumes 8 bytes and selects
                    // among three candidates, and the second packs the last 2 bytes to confirm.
                    // PriceWmbtc and the other ten-byte added keys also arrive here and fall
                    // through.
                    case 10:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7598807758542761795UL:
                                // This second GetKey runs only after the first number matched. On
                                // a mismatch the inner switch breaks and the full key goes to
                                // ReadAdded.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28271UL)
                                {
                                    __Collection__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                            case 7598825368042173523UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 29539UL)
                                {
                                    __Statistics__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoStatisticsModel>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                            case 7950387596489224784UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 29801UL)
                                {
                                    __PricesUnit__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPricesUnitModel>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                    // Each of the four eight-byte keys is whole in one GetKey number, so each case
                    // reads its value directly. A non-matching eight-byte key drops to ReadAdded.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7814402197455727945UL:
                                __ImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8027224647347759430UL:
                                __FileInfo__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodFileInfoModel>().Deserialize(ref reader, options);
                                continue;
                            case 8027224647600203092UL:
                                __TextInfo__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodTextInfoModel>().Deserialize(ref reader, options);
                                continue;
                            case 8320230340222612048UL:
                                __Previews__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPreviewModel>>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    // Twelve-byte keys need two GetKey numbers, 8 bytes then 4. PriceBitcoin and
                    // the other twelve-byte added keys also land here, miss both cases and fall
                    // through to ReadAdded.
                    case 12:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 4860349847652560975UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1801676136UL)
                                {
                                    __OptionsCheck__ = reader.ReadInt32();
                                    continue;
                                }
                                break;
                            case 8389772277108140356UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1868983881UL)
                                {
                                    __DiscountInfo__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketDiscountInfoModel>>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        break;
                    // Both six-byte keys are whole in one GetKey number, so a match reads the
                    // value at once.
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 125779936306515UL:
                                __Seller__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodInfoSellerModel>().Deserialize(ref reader, options);
                                continue;
                            case 126879296746064UL:
                                __Prices__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodPriceModel>>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                    // Comment has the same length as this key. It reaches this branch, fails the
                    // comparison and is then read by ReadAdded.
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32491047111389263UL)
                        {
                            __Options__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionModel>>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    // One five-byte key is known, and any other five-byte key falls through to
                    // ReadAdded and then Skip.
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 495874305621UL)
                        {
                            __Units__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodUnitsModel>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached by every key the switch did not match. When ReadAdded returns true the
                // value has been read; on false the value is still unread.
                if (ReadAdded(ref reader, __key__, __added__, options)) continue;
                // Skip drops the value of an unrecognised key, so keys this formatter does not
                // know are ignored instead of failing the read.
                reader.Skip();
            }

            // The constructor receives the 23 first values in this exact order. Several share a
            // type, so a swapped argument would still compile but would put values into the wrong
            // properties.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodModel(__Id__, __SectionId__, __Name__, __Url__, __WebSiteProductUrl__, __Description__, __AdditionalDescription__, __PropGoods__, __AvailableCount__, __Type__, __Collection__, __ImageUrl__, __OptionsCheck__, __Prices__, __TextInfo__, __FileInfo__, __DiscountInfo__, __Statistics__, __Seller__, __Previews__, __PricesUnit__, __Options__, __Units__);
            // The added values are copied from the scratch instance after construction. A property
            // that ReadAdded sets but that has no copy line here loses its read value.
            ____result.Comment = __added__.Comment;
            ____result.PriceBitcoin = __added__.PriceBitcoin;
            ____result.PriceBlackcoin = __added__.PriceBlackcoin;
            ____result.PriceDash = __added__.PriceDash;
            ____result.PriceEthereum = __added__.PriceEthereum;
            ____result.PriceIfludac = __added__.PriceIfludac;
            ____result.PriceKladcoin = __added__.PriceKladcoin;
            ____result.PriceMatrixcoin = __added__.PriceMatrixcoin;
            ____result.PriceNexium = __added__.PriceNexium;
            ____result.PriceRightcoin = __added__.PriceRightcoin;
            ____result.PriceWmbtc = __added__.PriceWmbtc;
            ____result.PriceWmbst = __added__.PriceWmbst;
            ____result.PriceWmusdb = __added__.PriceWmusdb;
            ____result.PriceWmeurb = __added__.PriceWmeurb;
            ____result.PriceWmrubb = __added__.PriceWmrubb;
            ____result.PriceWmzwdb = __added__.PriceWmzwdb;
            ____result.PriceWmuahb = __added__.PriceWmuahb;
            ____result.PriceWmbcbb = __added__.PriceWmbcbb;
            ____result.PriceWmbelb = __added__.PriceWmbelb;
            ____result.PriceWmgbpb = __added__.PriceWmgbpb;
            ____result.PriceWmsamp = __added__.PriceWmsamp;
            ____result.PriceWmuzsb = __added__.PriceWmuzsb;
            ____result.PriceWmvendist = __added__.PriceWmvendist;
            ____result.PriceWmWLG = __added__.PriceWmWLG;
            ____result.PriceWmWMPOINT = __added__.PriceWmWMPOINT;
            ____result.PriceWmWMX = __added__.PriceWmWMX;
            ____result.PriceWmWMZ = __added__.PriceWmWMZ;
            // Restores the depth raised by DepthStep so the caller's nesting count matches what it
            // was before this map.
            reader.Depth--;
            return ____result;
        }

        /// <summary>
        /// Reads the value of a key added after the first 23 into target; false for any other key,
        /// whose value is left unread.
        /// </summary>
        private static bool ReadAdded(ref MessagePackReader reader, global::System.ReadOnlySpan<byte> key, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodModel target, MessagePackSerializerOptions options)
        {
            // ReadAdded receives the full key from the caller, so the text decoded below is the
            // complete key even when GetKey had advanced stringKey.
            var r = options.Resolver;
            // Decodes the key with UTF-8 so it can be matched by plain string case labels. This
            // builds one string for each key that reaches here, that is, each key the length
            // switch did not match.
            switch (global::System.Text.Encoding.UTF8.GetString(key))
            {
                // Each case reads the value and returns true, telling the caller the value is
                // consumed and must not be skipped.
                case "Comment": target.Comment = r.GetFormatterWithVerify<string>().Deserialize(ref reader, options); return true;
                // Prices are read with the resolver's decimal formatter, the one Serialize also
                // uses, so a written price reads back through the same formatter.
                case "PriceBitcoin": target.PriceBitcoin = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceBlackcoin": target.PriceBlackcoin = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceDash": target.PriceDash = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceEthereum": target.PriceEthereum = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceIfludac": target.PriceIfludac = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceKladcoin": target.PriceKladcoin = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceMatrixcoin": target.PriceMatrixcoin = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceNexium": target.PriceNexium = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceRightcoin": target.PriceRightcoin = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmbtc": target.PriceWmbtc = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmbst": target.PriceWmbst = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmusdb": target.PriceWmusdb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmeurb": target.PriceWmeurb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmrubb": target.PriceWmrubb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmzwdb": target.PriceWmzwdb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmuahb": target.PriceWmuahb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmbcbb": target.PriceWmbcbb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmbelb": target.PriceWmbelb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmgbpb": target.PriceWmgbpb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmsamp": target.PriceWmsamp = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmuzsb": target.PriceWmuzsb = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmvendist": target.PriceWmvendist = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmWLG": target.PriceWmWLG = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmWMPOINT": target.PriceWmWMPOINT = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmWMX": target.PriceWmWMX = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                case "PriceWmWMZ": target.PriceWmWMZ = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                // The reader is left on the unread value, and the caller skips it after this
                // false.
                default:
                    return false;
            }
        }
        /// <summary>
        /// Each span is one key already encoded for WriteRaw. Renaming a key means changing its
        /// bytes here, the length case in Deserialize and any GetKey numbers compared for it.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_SectionId() { return new byte[] { 169, 83, 101, 99, 116, 105, 111, 110, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[] { 163, 85, 114, 108 }; }
        /// <summary>
        /// Used both when writing and, through Slice(1), as the comparison target when
        /// WebSiteProductUrl is read.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_WebSiteProductUrl() { return new byte[] { 177, 87, 101, 98, 83, 105, 116, 101, 80, 114, 111, 100, 117, 99, 116, 85, 114, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_AdditionalDescription() { return new byte[] { 181, 65, 100, 100, 105, 116, 105, 111, 110, 97, 108, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PropGoods() { return new byte[] { 169, 80, 114, 111, 112, 71, 111, 111, 100, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_AvailableCount() { return new byte[] { 174, 65, 118, 97, 105, 108, 97, 98, 108, 101, 67, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[] { 164, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Collection() { return new byte[] { 170, 67, 111, 108, 108, 101, 99, 116, 105, 111, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ImageUrl() { return new byte[] { 168, 73, 109, 97, 103, 101, 85, 114, 108 }; }
        /// <summary>
        /// OptionsCheck is matched by GetKey numbers in Deserialize, not against this span, so this
        /// span serves only the write side.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_OptionsCheck() { return new byte[] { 172, 79, 112, 116, 105, 111, 110, 115, 67, 104, 101, 99, 107 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Prices() { return new byte[] { 166, 80, 114, 105, 99, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_TextInfo() { return new byte[] { 168, 84, 101, 120, 116, 73, 110, 102, 111 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_FileInfo() { return new byte[] { 168, 70, 105, 108, 101, 73, 110, 102, 111 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DiscountInfo() { return new byte[] { 172, 68, 105, 115, 99, 111, 117, 110, 116, 73, 110, 102, 111 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Statistics() { return new byte[] { 170, 83, 116, 97, 116, 105, 115, 116, 105, 99, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Seller() { return new byte[] { 166, 83, 101, 108, 108, 101, 114 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Previews() { return new byte[] { 168, 80, 114, 101, 118, 105, 101, 119, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PricesUnit() { return new byte[] { 170, 80, 114, 105, 99, 101, 115, 85, 110, 105, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Options() { return new byte[] { 167, 79, 112, 116, 105, 111, 110, 115 }; }
        /// <summary>
        /// Units is matched by one GetKey number in the five-byte branch, so this span is used only
        /// by Serialize.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Units() { return new byte[] { 165, 85, 110, 105, 116, 115 }; }
    }
}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 693
