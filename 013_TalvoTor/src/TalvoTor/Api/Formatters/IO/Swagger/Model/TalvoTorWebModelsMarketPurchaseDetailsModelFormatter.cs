/*
 * Converts the market purchase details model to and from a MessagePack map keyed by property name.
 * Its sixteen properties cover the purchased file, text and URL, order and state data, good and
 * seller identifiers, the price and several names. Serialize writes the sixteen pairs in a fixed
 * order, writing integer fields directly and routing strings, the decimal, the DateTime and the
 * nested file and URL models through the resolver. Deserialize gathers values into locals by key
 * length, compares the 9-, 10-, 14- and 16-byte keys in full, matches shorter keys as a number,
 * and hands all sixteen values to the constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using MessagePack;
    using MessagePack.Formatters;
    using System;
    using System.Buffers;
    using System.Linq;

    public sealed class TalvoTorWebModelsMarketPurchaseDetailsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketPurchaseDetailsModel>
    {
        /// <summary>
        /// Serialize writes each span raw, and for some keys Deserialize also compares against it
        /// after Slice(1), so editing one span changes both sides.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_File()
        {
            return new byte[] { (byte)164, (byte)70, (byte)105, (byte)108, (byte)101 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Text()
        {
            return new byte[] { (byte)164, (byte)84, (byte)101, (byte)120, (byte)116 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Url()
        {
            return new byte[] { (byte)163, (byte)85, (byte)114, (byte)108 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_PlatiRuOrderId()
        {
            return new byte[] { (byte)174, (byte)80, (byte)108, (byte)97, (byte)116, (byte)105, (byte)82, (byte)117, (byte)79, (byte)114, (byte)100, (byte)101, (byte)114, (byte)73, (byte)100 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_StateDescription()
        {
            return new byte[] { (byte)176, (byte)83, (byte)116, (byte)97, (byte)116, (byte)101, (byte)68, (byte)101, (byte)115, (byte)99, (byte)114, (byte)105, (byte)112, (byte)116, (byte)105, (byte)111, (byte)110 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_State()
        {
            return new byte[] { (byte)165, (byte)83, (byte)116, (byte)97, (byte)116, (byte)101 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_ImageUrl()
        {
            return new byte[] { (byte)168, (byte)73, (byte)109, (byte)97, (byte)103, (byte)101, (byte)85, (byte)114, (byte)108 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[] { (byte)162, (byte)73, (byte)100 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Created()
        {
            return new byte[] { (byte)167, (byte)67, (byte)114, (byte)101, (byte)97, (byte)116, (byte)101, (byte)100 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_GoodId()
        {
            return new byte[] { (byte)166, (byte)71, (byte)111, (byte)111, (byte)100, (byte)73, (byte)100 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_GoodType()
        {
            return new byte[] { (byte)168, (byte)71, (byte)111, (byte)111, (byte)100, (byte)84, (byte)121, (byte)112, (byte)101 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_SellerId()
        {
            return new byte[] { (byte)168, (byte)83, (byte)101, (byte)108, (byte)108, (byte)101, (byte)114, (byte)73, (byte)100 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Price()
        {
            return new byte[] { (byte)165, (byte)80, (byte)114, (byte)105, (byte)99, (byte)101 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_GoodName()
        {
            return new byte[] { (byte)168, (byte)71, (byte)111, (byte)111, (byte)100, (byte)78, (byte)97, (byte)109, (byte)101 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_FromPurse()
        {
            return new byte[] { (byte)169, (byte)70, (byte)114, (byte)111, (byte)109, (byte)80, (byte)117, (byte)114, (byte)115, (byte)101 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_SellerName()
        {
            return new byte[] { (byte)170, (byte)83, (byte)101, (byte)108, (byte)108, (byte)101, (byte)114, (byte)78, (byte)97, (byte)109, (byte)101 };
        }

        /// <summary>
        /// A null model becomes a single nil token, and Deserialize turns that token back into
        /// null.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketPurchaseDetailsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Sixteen must match the pairs written below; each new property needs a span, a write
            // pair here and a case in Deserialize.
            writer.WriteMapHeader(16);
            writer.WriteRaw(GetSpan_File());
            // File and Url are nested models whose formatters come from the resolver, so their
            // output depends on whatever formatter is registered for those types.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketFilePurchaseModel>().Serialize(ref writer, value.File, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketUrlPurchaseModel>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_PlatiRuOrderId());
            // PlatiRuOrderId, State, Id, GoodId, GoodType and SellerId are written with the writer
            // directly; Deserialize reads PlatiRuOrderId with ReadInt64 and the rest with
            // ReadInt32.
            writer.Write(value.PlatiRuOrderId);
            writer.WriteRaw(GetSpan_StateDescription());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StateDescription, options);
            writer.WriteRaw(GetSpan_State());
            writer.Write(value.State);
            writer.WriteRaw(GetSpan_ImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ImageUrl, options);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Created());
            // Created goes through the resolver's DateTime formatter, and Deserialize uses the
            // same formatter type, so the two must stay paired.
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Created, options);
            writer.WriteRaw(GetSpan_GoodId());
            writer.Write(value.GoodId);
            writer.WriteRaw(GetSpan_GoodType());
            writer.Write(value.GoodType);
            writer.WriteRaw(GetSpan_SellerId());
            writer.Write(value.SellerId);
            writer.WriteRaw(GetSpan_Price());
            // Price, like Created, is written through the resolver so that Deserialize can read it
            // back with the matching decimal formatter.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
            writer.WriteRaw(GetSpan_GoodName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.GoodName, options);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_SellerName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SellerName, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketPurchaseDetailsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit before the nested File and Url
            // values are read, and the decrement after construction restores the depth.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Each missing key leaves its default: null for strings and nested models, 0 for
            // numbers and the default DateTime for Created.
            global::IO.Swagger.Model.TalvoTorWebModelsMarketFilePurchaseModel __file__ = default;
            string __text__ = default;
            global::IO.Swagger.Model.TalvoTorWebModelsMarketUrlPurchaseModel __url__ = default;
            long __platiRuOrderId__ = default;
            string __stateDescription__ = default;
            int __state__ = default;
            string __imageUrl__ = default;
            int __id__ = default;
            DateTime __created__ = default;
            int __goodId__ = default;
            int __goodType__ = default;
            int __sellerId__ = default;
            decimal __price__ = default;
            string __goodName__ = default;
            string __fromPurse__ = default;
            string __sellerName__ = default;

            // The loop runs once per map entry, in whatever order the entries arrive, and a
            // repeated key overwrites the earlier value.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Keys of unlisted lengths, and keys that fail a match below, reach this
                    // label; Skip consumes the whole value, including a nested map, so the next
                    // pass begins at the next key.
                    FAIL:
                        reader.Skip();
                        continue;
                    // Four-byte keys have two candidates, File and Text, told apart by the number
                    // GetKey builds from their bytes; a four-byte key other than these two goes to
                    // FAIL.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701603654UL: // File
                                __file__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketFilePurchaseModel>().Deserialize(ref reader, options);
                                continue;
                            case 1954047316UL: // Text
                                __text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Url is the only three-byte key, so any other three-byte key misses the
                    // constant and is skipped.
                    case 3:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7107157UL: // Url
                                __url__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketUrlPurchaseModel>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Keys of 14, 16, 9 and 10 bytes each have a single candidate and are compared
                    // byte for byte against the span minus its leading byte.
                    case 14:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PlatiRuOrderId().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __platiRuOrderId__ = reader.ReadInt64();
                        continue;
                    case 16:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_StateDescription().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __stateDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Price and State share the five-byte case and are told apart by their numeric
                    // keys; Price is decoded through the resolver's decimal formatter, while State
                    // is read as an int.
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435459551824UL: // Price
                                __price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 435744240723UL: // State
                                __state__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Eight-byte keys have four candidates, and each constant identifies one whole
                    // key, so no leftover-byte check follows the match.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7226432857028978003UL: // SellerId
                                __sellerId__ = reader.ReadInt32();
                                continue;
                            case 7308604759612550983UL: // GoodName
                                __goodName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7309475598591553351UL: // GoodType
                                __goodType__ = reader.ReadInt32();
                                continue;
                            case 7814402197455727945UL: // ImageUrl
                                __imageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 25673UL: // Id
                                // Id is read as a 32-bit integer here and passed to the
                                // constructor as an int.
                                __id__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Created, the only seven-byte key, is decoded with the same DateTime
                    // formatter that Serialize uses.
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28259048195715651UL: // Created
                                __created__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // GoodId is the only six-byte key and is read as an int.
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 110266380414791UL: // GoodId
                                __goodId__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }

                    // FromPurse is the only nine-byte key in this model, so a full comparison
                    // takes the place of the numeric match.
                    case 9:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_FromPurse().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __fromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // SellerName is the only ten-byte key and gets the same full comparison.
                    case 10:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_SellerName().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __sellerName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The arguments are positional and follow the constructor's order, which here matches
            // the order Serialize writes. Keeping them aligned matters because several neighbours
            // share a type, such as the int fields, and a swap would still compile.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketPurchaseDetailsModel(__file__, __text__, __url__, __platiRuOrderId__, __stateDescription__, __state__, __imageUrl__, __id__, __created__, __goodId__, __goodType__, __sellerId__, __price__, __goodName__, __fromPurse__, __sellerName__);
            reader.Depth--;
            return ____result;
        }
    }
}
