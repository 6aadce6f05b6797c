/*
 * Converts a reserve result, made of a Reserve part and a Coupon part, to and from a MessagePack
 * map keyed by property name. Serialize writes a two-entry map. Each key comes from a precomputed
 * byte span, and each value is handed to the formatter that the options' resolver supplies for its
 * nested model type. Deserialize reads the map in any key order. It matches each key first by
 * length and then by its bytes, skips values under keys it does not know, and passes the two parts
 * to the result's constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

#pragma warning disable 612, 618, 414, 219, 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no fields, so all state for a call lives in the writer or reader and the options
    /// passed in.
    /// </summary>
    public sealed class TalvoTorWebModelsMegasellerReserveResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveResult>
    {

        // TalvoTorWebModelsMegasellerReserveModel Reserve
        private static System.ReadOnlySpan<byte> GetSpan_Reserve() { return new byte[8] { 167, 82, 101, 115, 101, 114, 118, 101 }; }

        // TalvoTorWebModelsMegasellerCouponModel Coupon
        private static System.ReadOnlySpan<byte> GetSpan_Coupon() { return new byte[7] { 166, 67, 111, 117, 112, 111, 110 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count 2 must equal the number of key/value pairs written below. Adding a
            // property means raising it and writing one more key and value, or readers of the
            // output lose their place.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Reserve());
            // GetFormatterWithVerify throws when the resolver has no formatter for the type,
            // instead of returning null and failing later.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveModel>().Serialize(ref writer, value.Reserve, options);
            writer.WriteRaw(GetSpan_Coupon());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel>().Serialize(ref writer, value.Coupon, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once it passes the maximum set in
            // options.Security. The matching decrement sits just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Reserve__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveModel);
            var __Coupon__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel);

            // Each pass consumes one key and its value. With a length of 0 the loop never runs,
            // and both parts stay null.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unmatched keys arrive here. Skip discards the whole value, however nested,
                    // so the next pass starts on a key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // GetKey folds the key bytes into one number. A seven-byte key with any
                        // other bytes misses this constant and goes to FAIL.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28559206348186962UL) { goto FAIL; }

                        __Reserve__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveModel>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 121424907169603UL) { goto FAIL; }

                        __Coupon__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A key that appears twice keeps its last value. A key that never appears leaves its
            // part null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveResult(__Reserve__, __Coupon__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 612, 618, 414, 219, 168
