/*
 * Maps the available-features model, made up entirely of boolean flags, to and from a MessagePack
 * map keyed by property names. Every value is written and read as a raw bool, so no resolver is
 * involved in either direction. Deserialize sorts keys by length and then compares them in 8-byte
 * packed chunks or byte by byte. It skips keys it does not know, and any flag missing from the
 * input stays false.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Buffers;
    using MessagePack;

    /// <summary>
    /// Stateless formatter; the eleven GetSpan_ helpers each hold one key's encoded bytes.
    /// </summary>
    public sealed class TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel>
    {

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Eleven pairs are written, one per flag, and the header count must stay in step with
            // them.
            writer.WriteMapHeader(11);
            writer.WriteRaw(GetSpan_CanCreatePaymerCheck());
            writer.Write(value.CanCreatePaymerCheck);
            writer.WriteRaw(GetSpan_CanCreatePaymentLink());
            writer.Write(value.CanCreatePaymentLink);
            writer.WriteRaw(GetSpan_CanCreateVirtualCard());
            writer.Write(value.CanCreateVirtualCard);
            writer.WriteRaw(GetSpan_Bonus());
            writer.Write(value.Bonus);
            writer.WriteRaw(GetSpan_Coupons());
            writer.Write(value.Coupons);
            writer.WriteRaw(GetSpan_Market());
            writer.Write(value.Market);
            writer.WriteRaw(GetSpan_Donate());
            writer.Write(value.Donate);
            writer.WriteRaw(GetSpan_Indx());
            writer.Write(value.Indx);
            writer.WriteRaw(GetSpan_InternalExchange());
            writer.Write(value.InternalExchange);
            writer.WriteRaw(GetSpan_TelsaNex());
            writer.Write(value.TelsaNex);
            writer.WriteRaw(GetSpan_WmDebt());
            writer.Write(value.WmDebt);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            // No resolver is fetched here because every value is read with ReadBoolean. A value of
            // another MessagePack type therefore makes the read throw instead of being converted.
            var length = reader.ReadMapHeader();
            var __CanCreatePaymerCheck__ = default(bool);
            var __CanCreatePaymentLink__ = default(bool);
            var __CanCreateVirtualCard__ = default(bool);
            var __Bonus__ = default(bool);
            var __Coupons__ = default(bool);
            var __Market__ = default(bool);
            var __Donate__ = default(bool);
            var __Indx__ = default(bool);
            var __InternalExchange__ = default(bool);
            var __TelsaNex__ = default(bool);
            // Each flag defaults to false, so an absent key cannot be told apart from an explicit
            // false after deserialization.
            var __WmDebt__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // The three 20-byte keys are matched in chunks: GetKey consumes 8 bytes here,
                    // 8 more in the switch below and the final 4 in each case, for 8 + 8 + 4 = 20.
                    // This first check requires the opening 8 bytes that all three keys share.
                    case 20:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8386095522572558659UL) goto FAIL;

                        // The second chunk, bytes 9 to 16, tells the three keys apart; each case
                        // then checks the remaining 4 bytes before accepting the value.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 4860058468748447845UL: // CanCreatePaymerCheck
                                // If the last 4 bytes differ, the key is treated as unknown and
                                // its value is skipped via FAIL.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1801676136UL) goto FAIL;

                                __CanCreatePaymerCheck__ = reader.ReadBoolean();
                                continue;
                            case 8389754676700074085UL: // CanCreatePaymentLink
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1802398028UL) goto FAIL;

                                __CanCreatePaymentLink__ = reader.ReadBoolean();
                                continue;
                            case 7809652371833312869UL: // CanCreateVirtualCard
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1685217603UL) goto FAIL;

                                __CanCreateVirtualCard__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 2019847753UL: // Indx
                                __Indx__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 495891410754UL: // Bonus
                                __Bonus__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 32491047228895043UL: // Coupons
                                __Coupons__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 6:
                        // Three 6-byte keys share this length, so the packed 6-byte value alone
                        // chooses the flag.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 111550525239108UL: // Donate
                                __Donate__ = reader.ReadBoolean();
                                continue;
                            case 127965954600279UL: // WmDebt
                                __WmDebt__ = reader.ReadBoolean();
                                continue;
                            case 127978943177037UL: // Market
                                __Market__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }
                    // A 16-byte key is checked byte by byte against the span without its header
                    // byte, rather than through packed chunks.
                    case 16:
                        if (!stringKey.SequenceEqual(GetSpan_InternalExchange().Slice(1))) goto FAIL;

                        __InternalExchange__ = reader.ReadBoolean();
                        continue;
                    case 11:
                        // Same byte-wise comparison for the 11-byte key; GetSpan_TelsaNex is
                        // shared with Serialize, so changing it changes the key in both
                        // directions.
                        if (!stringKey.SequenceEqual(GetSpan_TelsaNex().Slice(1))) goto FAIL;

                        __TelsaNex__ = reader.ReadBoolean();
                        continue;
                }
            }

            // Constructor arguments follow the constructor's own order, which matches the order
            // Serialize writes the flags.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel(__CanCreatePaymerCheck__, __CanCreatePaymentLink__, __CanCreateVirtualCard__, __Bonus__, __Coupons__, __Market__, __Donate__, __Indx__, __InternalExchange__, __TelsaNex__, __WmDebt__);
            reader.Depth--;
            return ____result;
        }
        /// <summary>
        /// These spans start with one header byte ahead of the key text, which the Slice(1)
        /// comparisons in Deserialize skip.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_CanCreatePaymerCheck() { return new byte[] { 180, 67, 97, 110, 67, 114, 101, 97, 116, 101, 80, 97, 121, 109, 101, 114, 67, 104, 101, 99, 107 }; }

        private static System.ReadOnlySpan<byte> GetSpan_CanCreatePaymentLink() { return new byte[] { 180, 67, 97, 110, 67, 114, 101, 97, 116, 101, 80, 97, 121, 109, 101, 110, 116, 76, 105, 110, 107 }; }

        private static System.ReadOnlySpan<byte> GetSpan_CanCreateVirtualCard() { return new byte[] { 180, 67, 97, 110, 67, 114, 101, 97, 116, 101, 86, 105, 114, 116, 117, 97, 108, 67, 97, 114, 100 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Bonus() { return new byte[] { 165, 66, 111, 110, 117, 115 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Coupons() { return new byte[] { 167, 67, 111, 117, 112, 111, 110, 115 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Market() { return new byte[] { 166, 77, 97, 114, 107, 101, 116 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Donate() { return new byte[] { 166, 68, 111, 110, 97, 116, 101 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Indx() { return new byte[] { 164, 73, 110, 100, 120 }; }

        private static System.ReadOnlySpan<byte> GetSpan_InternalExchange() { return new byte[] { 176, 73, 110, 116, 101, 114, 110, 97, 108, 69, 120, 99, 104, 97, 110, 103, 101 }; }

        private static System.ReadOnlySpan<byte> GetSpan_TelsaNex() { return new byte[] { 171, 87, 109, 69, 120, 99, 104, 97, 110, 103, 101, 114 }; }

        private static System.ReadOnlySpan<byte> GetSpan_WmDebt() { return new byte[] { 166, 87, 109, 68, 101, 98, 116 }; }
    }
}
