/*
 * Moves a bank description with four string properties to and from a MessagePack map keyed by
 * property name. Serialize writes the four pre-encoded keys in a fixed order, each followed by its
 * string through the resolver. Deserialize matches keys by length first. Two of the keys share a
 * length, so they are split by their leading eight bytes and then confirmed by the rest.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsSbpBankModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSbpBankModel>
    {
        static ReadOnlySpan<byte> GetSpan_MemberId() { return new byte[] { 168, 77, 101, 109, 98, 101, 114, 73, 100 }; }
        static ReadOnlySpan<byte> GetSpan_MemberName() { return new byte[] { 170, 77, 101, 109, 98, 101, 114, 78, 97, 109, 101 }; }
        static ReadOnlySpan<byte> GetSpan_MemberType() { return new byte[] { 170, 77, 101, 109, 98, 101, 114, 84, 121, 112, 101 }; }
        static ReadOnlySpan<byte> GetSpan_MemberNameRus() { return new byte[] { 173, 77, 101, 109, 98, 101, 114, 78, 97, 109, 101, 82, 117, 115 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSbpBankModel value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_MemberId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MemberId, options);
            writer.WriteRaw(GetSpan_MemberName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MemberName, options);
            writer.WriteRaw(GetSpan_MemberType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MemberType, options);
            writer.WriteRaw(GetSpan_MemberNameRus());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MemberNameRus, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsSbpBankModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) { return null; }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __MemberId__ = default(string);
            var __MemberName__ = default(string);
            var __MemberType__ = default(string);
            var __MemberNameRus__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Length thirteen belongs to one key only, so a single comparison against the
                    // stored span without its first byte decides.
                    case 13:
                        if (!stringKey.SequenceEqual(GetSpan_MemberNameRus().Slice(1))) { break; }
                        __MemberNameRus__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // Eight bytes fit one GetKey call, so the whole key is checked against one
                        // constant.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226432856861271373UL) { break; }

                        __MemberId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        // GetKey takes the span by ref and consumes up to eight bytes per call.
                        // This first call reads the leading eight bytes of the ten-byte key and
                        // leaves the last two in stringKey.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8742738556401575245UL:
                                // The second call reads the remaining two bytes, and both parts
                                // must match. On a mismatch the break leaves the inner switch, the
                                // break after it leaves the outer one, and the value is skipped.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25968UL) { break; }

                                __MemberType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            // The other ten-byte key differs in its leading eight bytes, so it
                            // gets its own case and its own check of the final two bytes.
                            case 7011667449631040845UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25965UL) { break; }

                                __MemberName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                }

                // This is reached for unknown lengths and for known lengths whose bytes did not
                // match.
                reader.Skip();
            }

            // Keys never seen leave their string null in the constructed model.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSbpBankModel(__MemberId__, __MemberName__, __MemberType__, __MemberNameRus__);
            reader.Depth--;
            return ____result;
        }
    }
}
