/*
 * Converts the card top-up limit model, two ints, two strings, two decimals and a list of
 * card-currency models, to and from a MessagePack map keyed by member name. Serialize writes a
 * fixed seven-entry map in member order. It writes the ints directly and hands the other members
 * to formatters from the options' resolver, including the list. Deserialize accepts entries in any
 * order and picks the member for each key by length. Within a length it uses packed key chunks or
 * a byte comparison, skips anything unmatched and passes the collected values to the model's
 * constructor. Absent keys leave 0, null or zero decimals.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Internal;
using System;
using System.Collections.Generic;
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardCardTopupLimitFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupLimit>
    {
        /// <summary>
        /// The first byte of each span is a string header written along with the key; Deserialize
        /// compares against Slice(1) because ReadStringSpan returns the key bytes without that
        /// header.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_WmCurrencyId() => new byte[] { (byte)172, (byte)87, (byte)109, (byte)67, (byte)117, (byte)114, (byte)114, (byte)101, (byte)110, (byte)99, (byte)121, (byte)73, (byte)100 };
        static ReadOnlySpan<byte> GetSpan_PseudoPurseSystemId() => new byte[] { (byte)179, (byte)80, (byte)115, (byte)101, (byte)117, (byte)100, (byte)111, (byte)80, (byte)117, (byte)114, (byte)115, (byte)101, (byte)83, (byte)121, (byte)115, (byte)116, (byte)101, (byte)109, (byte)73, (byte)100 };
        static ReadOnlySpan<byte> GetSpan_PseudoPurseType() => new byte[] { (byte)175, (byte)80, (byte)115, (byte)101, (byte)117, (byte)100, (byte)111, (byte)80, (byte)117, (byte)114, (byte)115, (byte)101, (byte)84, (byte)121, (byte)112, (byte)101 };
        static ReadOnlySpan<byte> GetSpan_CardCurrency() => new byte[] { (byte)172, (byte)67, (byte)97, (byte)114, (byte)100, (byte)67, (byte)117, (byte)114, (byte)114, (byte)101, (byte)110, (byte)99, (byte)121 };
        static ReadOnlySpan<byte> GetSpan_Min() => new byte[] { (byte)163, (byte)77, (byte)105, (byte)110 };
        static ReadOnlySpan<byte> GetSpan_Max() => new byte[] { (byte)163, (byte)77, (byte)97, (byte)120 };
        static ReadOnlySpan<byte> GetSpan_CardCurrencies() => new byte[] { (byte)174, (byte)67, (byte)97, (byte)114, (byte)100, (byte)67, (byte)117, (byte)114, (byte)114, (byte)101, (byte)110, (byte)99, (byte)105, (byte)101, (byte)115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupLimit value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Must match the seven pairs written below.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_WmCurrencyId());
            // The int members bypass the resolver and are read back with ReadInt32, so a change to
            // either member's type has to be made on both sides.
            writer.Write(value.WmCurrencyId);
            writer.WriteRaw(GetSpan_PseudoPurseSystemId());
            writer.Write(value.PseudoPurseSystemId);
            writer.WriteRaw(GetSpan_PseudoPurseType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PseudoPurseType, options);
            writer.WriteRaw(GetSpan_CardCurrency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CardCurrency, options);
            writer.WriteRaw(GetSpan_Min());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Min, options);
            writer.WriteRaw(GetSpan_Max());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Max, options);
            writer.WriteRaw(GetSpan_CardCurrencies());
            // The list formatter comes from the resolver, so how the element models are encoded
            // depends on what the resolver supplies for the card-currency type.
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardCurrencyModel>>().Serialize(ref writer, value.CardCurrencies, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupLimit Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts this object toward the nesting limit; the decrement after construction undoes
            // it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            int wmCurrencyId;
            int pseudoPurseSystemId;
            string pseudoPurseType;
            string cardCurrency;
            decimal min;
            decimal max;
            List<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardCurrencyModel> cardCurrencies;

            wmCurrencyId = default(int);
            pseudoPurseSystemId = default(int);
            pseudoPurseType = default(string);
            cardCurrency = default(string);
            min = default(decimal);
            max = default(decimal);
            // These defaults are what the constructor receives for any key missing from the input,
            // e.g. a map holding only the minimum yields 0 ids, null strings, a zero maximum and a
            // null list.
            cardCurrencies = default(List<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardCurrencyModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // Two twelve-byte keys share this length: the first GetKey tells them apart by
                    // their leading chunk, and the second GetKey must match the rest of the span
                    // before the value is read.
                    case 12:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7954890152739040599UL:
                                if (AutomataKeyGen.GetKey(ref stringKey) != 1682536803UL)
                                {
                                    goto FAIL;
                                }

                                // ReadInt32 fails on a value that is not an integer within Int32
                                // range, which ends the whole read rather than skipping the entry.
                                wmCurrencyId = reader.ReadInt32();
                                continue;
                            case 8246782799977275715UL:
                                if (AutomataKeyGen.GetKey(ref stringKey) != 2036559461UL)
                                {
                                    goto FAIL;
                                }

                                cardCurrency = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    // Longer keys here are checked with one byte-for-byte comparison against the
                    // stored span instead of packed chunks.
                    case 19:
                        if (!stringKey.SequenceEqual(GetSpan_PseudoPurseSystemId().Slice(1))) { goto FAIL; }

                        pseudoPurseSystemId = reader.ReadInt32();
                        continue;
                    case 15:
                        if (!stringKey.SequenceEqual(GetSpan_PseudoPurseType().Slice(1))) { goto FAIL; }

                        pseudoPurseType = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Three-byte keys fit in a single chunk, so one GetKey result settles which
                    // member it is, with no further check.
                    case 3:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7235917UL:
                                min = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7889229UL:
                                max = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 14:
                        if (!stringKey.SequenceEqual(GetSpan_CardCurrencies().Slice(1))) { goto FAIL; }

                        // Each element read through the list formatter may call DepthStep again,
                        // so a nested list counts toward the same depth limit.
                        cardCurrencies = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardCurrencyModel>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The constructor receives values in declaration order, not in the order the entries
            // arrived.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupLimit(wmCurrencyId, pseudoPurseSystemId, pseudoPurseType, cardCurrency, min, max, cardCurrencies);
            reader.Depth--;
            return ____result;
        }
    }
}
