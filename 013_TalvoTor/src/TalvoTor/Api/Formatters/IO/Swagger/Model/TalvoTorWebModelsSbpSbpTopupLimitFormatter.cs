/*
 * Converts the SBP top-up limit to and from a four-entry MessagePack map: an int identifier, a
 * string type and two decimal bounds. Serialize writes the int directly and the other values
 * through formatters from options.Resolver, always in the same key order. Deserialize buckets keys
 * by length 19, 15 and 3. It compares the long keys byte for byte and tells the two 3-byte keys
 * apart by their packed AutomataKeyGen value. Absent entries default to 0, null and 0m, and this
 * formatter does not compare Min with Max.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
	    using global::System;
	    using System.Buffers;
	    using global::IO.Swagger.Client;
		using global::IO.Swagger.Model;


    public sealed class TalvoTorWebModelsSbpSbpTopupLimitFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpTopupLimit>
    {
        /// <summary>
        /// Each span is a key pre-encoded as a MessagePack string with its header byte first.
        /// Serialize writes it raw, and Slice(1) strips the header where Deserialize compares
        /// bytes.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_PseudoPurseSystemId() { return new byte[] { 179, 80, 115, 101, 117, 100, 111, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PseudoPurseType() { return new byte[] { 175, 80, 115, 101, 117, 100, 111, 80, 117, 114, 115, 101, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Min() { return new byte[] { 163, 77, 105, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Max() { return new byte[] { 163, 77, 97, 120 }; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpTopupLimit value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of four must match the pairs written below, or readers would lose track of
            // the map's remaining content.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_PseudoPurseSystemId());
            // writer.Write(int) chooses the most compact MessagePack integer form that can hold
            // the value.
            writer.Write(value.PseudoPurseSystemId);
            writer.WriteRaw(GetSpan_PseudoPurseType());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.PseudoPurseType, options);
            writer.WriteRaw(GetSpan_Min());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Serialize(ref writer, value.Min, options);
            writer.WriteRaw(GetSpan_Max());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Serialize(ref writer, value.Max, options);
        }

        public  global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpTopupLimit Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Locals start at their defaults, so any key absent from the input leaves 0, null or
            // 0m in the constructed model.
            int __PseudoPurseSystemId__ = default(int);
            string __PseudoPurseType__ = default(string);
            decimal __Min__ = default(decimal);
            decimal __Max__ = default(decimal);

            // Iterates once per declared entry; unknown keys do not end the loop early, they only
            // have their values skipped.
            for (int i = 0; i < length; i++)
            {
                var ____key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (____key.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;

                    case 19:
                    if(!global::System.MemoryExtensions.SequenceEqual<byte>(____key, GetSpan_PseudoPurseSystemId().Slice(1))) goto FAIL;
                    // ReadInt32 accepts any MessagePack integer encoding, so a value written in a
                    // smaller integer form still reads back correctly.
                    __PseudoPurseSystemId__ = reader.ReadInt32();
                    break;
                    case 15:
                    if(!global::System.MemoryExtensions.SequenceEqual<byte>(____key, GetSpan_PseudoPurseType().Slice(1))) goto FAIL;
                    __PseudoPurseType__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                    break;
                    case 3:
                    // A 3-byte key fits entirely in one GetKey result, so the packed value alone
                    // identifies Min or Max with no leftover bytes to check.
                    switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key))
                    {
                        case 7235917UL:  // Min
                        __Min__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Deserialize(ref reader, options);
                        break;
                        case 7889229UL:  // Max
                        __Max__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Deserialize(ref reader, options);
                        break;
                        default:
                        // Any other 3-byte key falls through to FAIL and its value is skipped.
                        goto FAIL;
                    }

                    break;
                }
            }

            // Arguments are positional, so this order must follow the model constructor's
            // parameter order, not the order in which keys arrived.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpTopupLimit(__PseudoPurseSystemId__, __PseudoPurseType__, __Min__, __Max__);
            reader.Depth--;
            return ____result;
        }
    }

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
