/*
 * Converts the purse-trust result model to and from a MessagePack map that is keyed by property
 * name. Serialize writes six entries in a fixed order. Each key comes from a precomputed byte
 * span, and each value is written either directly by the writer or by the formatter that the
 * options' resolver supplies for its type. Deserialize accepts the entries in any order, matches
 * each key first by length and then by its bytes, and builds the model through its six-argument
 * constructor once the map is consumed.
 */
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

#pragma warning disable SA1129 // Do not use default value type constructor
#pragma warning disable SA1309 // Field names should not begin with underscore
#pragma warning disable SA1312 // Variable names should begin with lower-case letter
#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no fields, so every call works only on its arguments and the static key spans.
    /// </summary>
    public sealed class TalvoTorWebModelsTelsaNexInitiatePurseTrustResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustResult>
    {
        /// <summary>
        /// Each GetSpan_ method returns a key already encoded as a MessagePack string: one header
        /// byte followed by the key's bytes. Serialize writes the whole span, and Deserialize
        /// compares against it without the header byte.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_AlreadyTrusted() => new byte[1 + 13 + 1] { 174, 65, 108, 114, 101, 97, 100, 121, 84, 114, 117, 115, 116, 101, 100 };

        private static ReadOnlySpan<byte> GetSpan_AnswerLength() => new byte[1 + 12] { 172, 65, 110, 115, 119, 101, 114, 76, 101, 110, 103, 116, 104 };

        private static ReadOnlySpan<byte> GetSpan_SecureSmsId() => new byte[1 + 10 + 1] { 171, 83, 101, 99, 117, 114, 101, 83, 109, 115, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_IntroHtml() => new byte[1 + 8 + 1] { 169, 73, 110, 116, 114, 111, 72, 116, 109, 108 };

        private static ReadOnlySpan<byte> GetSpan_OperationId() => new byte[1 + 10 + 1] { 171, 79, 112, 101, 114, 97, 116, 105, 111, 110, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_Challenge() => new byte[1 + 8 + 1] { 169, 67, 104, 97, 108, 108, 101, 110, 103, 101 };
        /// <summary>
        /// A null model is written as a single nil rather than as an empty map, and Deserialize
        /// turns that nil back into null.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header promises exactly six entries, so adding or removing a key/value pair
            // below means changing this count too, or readers will misparse what follows.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_AlreadyTrusted());
            // The bool and the int are written straight through the writer, which picks the
            // MessagePack form. The strings and the Guid go through resolver formatters, so their
            // encoding follows whatever formatter the options register.
            writer.Write(value.AlreadyTrusted);
            writer.WriteRaw(GetSpan_AnswerLength());
            writer.Write(value.AnswerLength);
            writer.WriteRaw(GetSpan_SecureSmsId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SecureSmsId, options);
            writer.WriteRaw(GetSpan_IntroHtml());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.IntroHtml, options);
            writer.WriteRaw(GetSpan_OperationId());
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_Challenge());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and fails once the depth passes the
            // configured limit; the Depth-- before returning undoes the step.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Fields absent from the map keep these defaults: false, 0, null strings and an empty
            // Guid, so even an empty map yields a model. If a key appears twice, the last value
            // wins.
            var __AlreadyTrusted__ = default(bool);
            var __AnswerLength__ = default(int);
            var __SecureSmsId__ = default(string);
            var __IntroHtml__ = default(string);
            var __OperationId__ = default(global::System.Guid);
            var __Challenge__ = default(string);

            for (int i = 0; i < length; i++)
            {
                // The key is taken as raw bytes without building a string, and switching on its
                // length rejects most unknown keys before any byte comparison.
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unrecognised keys end up here, and their whole value is skipped, so extra
                    // fields are ignored rather than failing the read.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 9:
                        // For nine-byte keys, GetKey consumes the first eight bytes as one number
                        // and advances the span. That leaves a single byte, which each case then
                        // checks with stringKey[0].
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7453005949693945923UL:
                                if (stringKey[0] != 101) goto FAIL;
                                __Challenge__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7887008490931383881UL:
                                if (stringKey[0] != 108) goto FAIL;
                                __IntroHtml__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                    case 11:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7877751715471254867UL:
                                // After the first eight bytes match, a second GetKey reads the
                                // remaining three bytes, and both numbers must match for the key
                                // to count.
                                if (AutomataKeyGen.GetKey(ref stringKey) != 6572403UL) goto FAIL;
                                goto L_SecureSmsId;
                            case 8028075772644520015UL:
                                if (AutomataKeyGen.GetKey(ref stringKey) != 6572398UL) goto FAIL;
                                __OperationId__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                                continue;
                        }

                    case 12:
                        // Keys of twelve and fourteen bytes are compared byte by byte against the
                        // stored span, with Slice(1) dropping its header because the input span
                        // holds only key bytes.
                        if (!stringKey.SequenceEqual(GetSpan_AnswerLength().Slice(1))) goto FAIL;
                        goto L_AnswerLength;
                    case 14:
                        if (!stringKey.SequenceEqual(GetSpan_AlreadyTrusted().Slice(1))) goto FAIL;
                        goto L_AlreadyTrusted;
                }

            // These labels are reached only by goto from the matches above; each one reads one
            // value and moves on to the next map entry.
            L_AlreadyTrusted:
                __AlreadyTrusted__ = reader.ReadBoolean();
                continue;
            L_AnswerLength:
                __AnswerLength__ = reader.ReadInt32();
                continue;
            L_SecureSmsId:
                __SecureSmsId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
            }

            // The constructor runs only after the loop, so key order in the input does not matter.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexInitiatePurseTrustResult(__AlreadyTrusted__, __AnswerLength__, __SecureSmsId__, __IntroHtml__, __OperationId__, __Challenge__);
            reader.Depth--;
            return ____result;
        }
    }
}
