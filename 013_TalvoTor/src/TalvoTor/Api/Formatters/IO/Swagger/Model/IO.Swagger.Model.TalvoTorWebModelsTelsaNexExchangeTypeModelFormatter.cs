/*
 * Converts TalvoTorWebModelsTelsaNexExchangeTypeModel to and from a MessagePack map of seventeen
 * named entries: four int identifiers, two strings, seven decimals and four more ints. Serialize
 * writes every property in a fixed order, each after a ready-made key span copied with WriteRaw.
 * Deserialize reads the entries in any order and groups the keys by byte length. Within a group it
 * narrows each key by comparing 8-byte chunks or whole spans, then passes all seventeen locals
 * positionally to the model's constructor.
 */
using System;
using MessagePack;

#pragma warning disable 219
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexExchangeTypeModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel>
    {
        /// <summary>
        /// Each key span holds a leading byte before the name bytes: Serialize writes the whole
        /// span, while the 13- and 17-byte cases in Deserialize compare only Slice(1) against the
        /// key read from input.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[] { 162, 73, 100 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Fid()
        {
            return new byte[] { 163, 70, 105, 100 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_InPurseTypeD()
        {
            return new byte[] { 172, 73, 110, 80, 117, 114, 115, 101, 84, 121, 112, 101, 68 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_OutPurseTypeD()
        {
            return new byte[] { 173, 79, 117, 116, 80, 117, 114, 115, 101, 84, 121, 112, 101, 68 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_InPurseType()
        {
            return new byte[] { 171, 73, 110, 80, 117, 114, 115, 101, 84, 121, 112, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_OutPurseType()
        {
            return new byte[] { 172, 79, 117, 116, 80, 117, 114, 115, 101, 84, 121, 112, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_LastRate()
        {
            return new byte[] { 168, 76, 97, 115, 116, 82, 97, 116, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_MaxPossibleRate()
        {
            return new byte[] { 175, 77, 97, 120, 80, 111, 115, 115, 105, 98, 108, 101, 82, 97, 116, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_MinPossibleRate()
        {
            return new byte[] { 175, 77, 105, 110, 80, 111, 115, 115, 105, 98, 108, 101, 82, 97, 116, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_MinAmountIn()
        {
            return new byte[] { 171, 77, 105, 110, 65, 109, 111, 117, 110, 116, 73, 110 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_MaxAmountIn()
        {
            return new byte[] { 171, 77, 97, 120, 65, 109, 111, 117, 110, 116, 73, 110 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_MinAmountOut()
        {
            return new byte[] { 172, 77, 105, 110, 65, 109, 111, 117, 110, 116, 79, 117, 116 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_MaxAmountOut()
        {
            return new byte[] { 172, 77, 97, 120, 65, 109, 111, 117, 110, 116, 79, 117, 116 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_RateType()
        {
            return new byte[] { 168, 82, 97, 116, 101, 84, 121, 112, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Visible()
        {
            return new byte[] { 167, 86, 105, 115, 105, 98, 108, 101 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_Src()
        {
            return new byte[] { 163, 83, 114, 99 };
        }

        private static global::System.ReadOnlySpan<byte> GetSpan_SupportedFeatures()
        {
            return new byte[] { 177, 83, 117, 112, 112, 111, 114, 116, 101, 100, 70, 101, 97, 116, 117, 114, 101, 115 };
        }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil, and Deserialize maps nil back to null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count of 17 must match the pairs written below, or a reader will take values for
            // keys and lose its place in the stream.
            writer.WriteMapHeader(17);
            writer.WriteRaw(GetSpan_Id());
            // Int properties are written by the writer directly and read back with ReadInt32,
            // while strings and decimals go through resolver formatters on both sides.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Fid());
            writer.Write(value.Fid);
            writer.WriteRaw(GetSpan_InPurseTypeD());
            writer.Write(value.InPurseTypeD);
            writer.WriteRaw(GetSpan_OutPurseTypeD());
            writer.Write(value.OutPurseTypeD);
            writer.WriteRaw(GetSpan_InPurseType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.InPurseType, options);
            writer.WriteRaw(GetSpan_OutPurseType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.OutPurseType, options);
            writer.WriteRaw(GetSpan_LastRate());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.LastRate, options);
            writer.WriteRaw(GetSpan_MaxPossibleRate());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxPossibleRate, options);
            writer.WriteRaw(GetSpan_MinPossibleRate());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinPossibleRate, options);
            writer.WriteRaw(GetSpan_MinAmountIn());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinAmountIn, options);
            writer.WriteRaw(GetSpan_MaxAmountIn());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxAmountIn, options);
            writer.WriteRaw(GetSpan_MinAmountOut());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinAmountOut, options);
            writer.WriteRaw(GetSpan_MaxAmountOut());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxAmountOut, options);
            writer.WriteRaw(GetSpan_RateType());
            writer.Write(value.RateType);
            writer.WriteRaw(GetSpan_Visible());
            writer.Write(value.Visible);
            writer.WriteRaw(GetSpan_Src());
            writer.Write(value.Src);
            writer.WriteRaw(GetSpan_SupportedFeatures());
            writer.Write(value.SupportedFeatures);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this object against the security options' nesting limit, and the
            // Depth-- after construction undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Every local starts at its default, so an absent key leaves 0 or null for the
            // constructor, and a repeated key leaves the value that came last.
            var __Id__ = default(int);
            var __Fid__ = default(int);
            var __InPurseTypeD__ = default(int);
            var __OutPurseTypeD__ = default(int);
            string __InPurseType__ = default;
            string __OutPurseType__ = default;
            decimal __LastRate__ = default;
            decimal __MaxPossibleRate__ = default;
            decimal __MinPossibleRate__ = default;
            decimal __MinAmountIn__ = default;
            decimal __MaxAmountIn__ = default;
            decimal __MinAmountOut__ = default;
            decimal __MaxAmountOut__ = default;
            var __RateType__ = default(int);
            var __Visible__ = default(int);
            var __Src__ = default(int);
            var __SupportedFeatures__ = default(int);

            for (int i = 0; i < length; i++)
            {
                // The key is read as a byte span without building a string, and its length picks
                // the case.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                var keyLength = stringKey.Length;
                switch (keyLength)
                {
                    case 2:
                        // A 2-byte key fits in one GetKey chunk, so one comparison identifies it,
                        // and a mismatch skips the value.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673uL) { reader.Skip(); break; }

                        __Id__ = reader.ReadInt32();
                        break;
                    case 3:
                        // Two 3-byte keys share this length and are told apart by their single
                        // chunk value.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 6517331uL:
                                __Src__ = reader.ReadInt32();
                                break;
                            case 6580550uL:
                                __Fid__ = reader.ReadInt32();
                                break;
                            default:
                                reader.Skip();
                                break;
                        }

                        break;
                    case 12:
                        // Twelve-byte keys need two GetKey calls: the first consumes 8 bytes and
                        // picks a candidate, the second reads the remaining 4 and confirms it, so
                        // both chunks must match before a value is read.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 6081393807265394249uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1147498617uL) { reader.Skip(); break; }

                                __InPurseTypeD__ = reader.ReadInt32();
                                break;
                            case 7310312468338996559uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701869908uL) { reader.Skip(); break; }

                                __OutPurseType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            // MinAmountOut and MaxAmountOut share the same second-chunk constant
                            // and differ only in the first chunk.
                            case 7959390431487093069uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1953845108uL) { reader.Skip(); break; }

                                __MinAmountOut__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            case 7959390431487746381uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1953845108uL) { reader.Skip(); break; }

                                __MaxAmountOut__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }

                        break;
                    case 13:
                        // Only one key has 13 bytes, so the whole key is compared with the stored
                        // span minus its leading byte rather than chunk by chunk.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_OutPurseTypeD().Slice(1))) { reader.Skip(); break; }

                        __OutPurseTypeD__ = reader.ReadInt32();
                        break;
                    case 11:
                        // Eleven-byte keys split into 8 bytes and then 3. Their first-chunk
                        // constants repeat those of the 12-byte case, because these keys begin
                        // with the same 8 bytes as their 12-byte counterparts. Only the length
                        // switch and the second chunk keep them apart.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 6081393807265394249uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6647929uL) { reader.Skip(); break; }

                                __InPurseType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 7959390431487093069uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7227764uL) { reader.Skip(); break; }

                                __MinAmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            case 7959390431487746381uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7227764uL) { reader.Skip(); break; }

                                __MaxAmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }

                        break;
                    case 8:
                        // Eight-byte keys fill exactly one chunk, so the switch value alone
                        // decides, with no second check.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7310575101898088780uL:
                                __LastRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            case 7309475598608654674uL:
                                __RateType__ = reader.ReadInt32();
                                break;
                            default:
                                reader.Skip();
                                break;
                        }

                        break;
                    case 15:
                        // Fifteen-byte keys split into 8 bytes and then 7. The minimum and maximum
                        // rate keys share the second chunk and differ in the first.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7598543918232136013uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28556933990804578uL) { reader.Skip(); break; }

                                __MinPossibleRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            case 7598543918232789325uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28556933990804578uL) { reader.Skip(); break; }

                                __MaxPossibleRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }

                        break;
                    case 7:
                        // The single 7-byte key fits in one chunk, and any other 7-byte key is
                        // skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28548142579542358uL) { reader.Skip(); break; }

                        __Visible__ = reader.ReadInt32();
                        break;
                    case 17:
                        // The only 17-byte key is compared whole against its span, again without
                        // the leading byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_SupportedFeatures().Slice(1))) { reader.Skip(); break; }

                        __SupportedFeatures__ = reader.ReadInt32();
                        break;
                    default:
                        // Keys of unhandled lengths are skipped with their values, so later
                        // entries still line up.
                        reader.Skip();
                        break;
                }
            }

            // Arguments are passed by position and many neighbours share a type, so a reordering
            // would still compile but put values into the wrong properties.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel(__Id__, __Fid__, __InPurseTypeD__, __OutPurseTypeD__, __InPurseType__, __OutPurseType__, __LastRate__, __MaxPossibleRate__, __MinPossibleRate__, __MinAmountIn__, __MaxAmountIn__, __MinAmountOut__, __MaxAmountOut__, __RateType__, __Visible__, __Src__, __SupportedFeatures__);
            reader.Depth--;
            return ____result;
        }
    }
}
