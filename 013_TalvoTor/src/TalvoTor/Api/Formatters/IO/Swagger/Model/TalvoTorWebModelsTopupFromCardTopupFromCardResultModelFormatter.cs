/*
 * Converts the card top-up result model to and from a five-entry MessagePack map. The model holds
 * a decimal PayAmount, a bool RedirectRequired and the strings RedirectUrl, HtmlComment and
 * ReturnUrl. Deserialize groups keys by length into two nine-byte names, two eleven-byte names and
 * one sixteen-byte name, and matches each group differently. Values under unmatched keys are
 * skipped, and absent keys leave null, zero or false.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardTopupFromCardResultModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardTopupFromCardResultModel>
    {
        /// <summary>
        /// Each span is a full MessagePack string with its header byte first. It is written with
        /// WriteRaw and compared after Slice(1).
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_PayAmount() { return new byte[]{169, 80, 97, 121, 65, 109, 111, 117, 110, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_RedirectUrl() { return new byte[]{171, 82, 101, 100, 105, 114, 101, 99, 116, 85, 114, 108}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_RedirectRequired() { return new byte[]{176, 82, 101, 100, 105, 114, 101, 99, 116, 82, 101, 113, 117, 105, 114, 101, 100}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_HtmlComment() { return new byte[]{171, 72, 116, 109, 108, 67, 111, 109, 109, 101, 110, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ReturnUrl() { return new byte[]{169, 82, 101, 116, 117, 114, 110, 85, 114, 108}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardTopupFromCardResultModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Five pairs follow, and the count has to stay equal to them.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_PayAmount());
            formatterResolver.GetFormatterWithVerify<global::System.Decimal>().Serialize(ref writer, value.PayAmount, options);
            writer.WriteRaw(GetSpan_RedirectUrl());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.RedirectUrl, options);
            writer.WriteRaw(GetSpan_RedirectRequired());
            // The bool is written directly as a single true or false token.
            writer.Write(value.RedirectRequired);
            writer.WriteRaw(GetSpan_HtmlComment());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.HtmlComment, options);
            writer.WriteRaw(GetSpan_ReturnUrl());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.ReturnUrl, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardTopupFromCardResultModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises nesting depth with a limit check. The Depth decrement before the return
            // undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __PayAmount__ = default(global::System.Decimal);
            var __RedirectUrl__ = default(global::System.String);
            var __RedirectRequired__ = default(global::System.Boolean);
            var __HtmlComment__ = default(global::System.String);
            var __ReturnUrl__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 9:
                        // For nine-byte keys, GetKey consumes the first eight bytes and leaves one
                        // byte in the span. Each case then checks that byte through stringKey[0].
                        // So a key whose first eight bytes match but whose ninth byte differs
                        // breaks out and is skipped.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7959390431487811920UL:
                                if (stringKey[0] != 116)
                                {
                                    break;
                                }

                                __PayAmount__ = formatterResolver.GetFormatterWithVerify<global::System.Decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8238612531220079954UL:
                                if (stringKey[0] != 108)
                                {
                                    break;
                                }

                                __ReturnUrl__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            default:
                                break;
                        }

                        break;
                    case 11:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7885080857968211016UL:
                                // The second GetKey reads the three bytes left after the first
                                // eight. Both parts must match before HtmlComment is read.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7630437UL)
                                {
                                    break;
                                }

                                __HtmlComment__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            case 8386658473162859858UL:
                                // The same two-part check for RedirectUrl: first eight bytes, then
                                // the remaining three.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL)
                                {
                                    break;
                                }

                                __RedirectUrl__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            default:
                                break;
                        }

                        break;
                    case 16:
                        // A sixteen-byte name is compared byte for byte against the stored span,
                        // leaving out its header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_RedirectRequired().Slice(1)))
                        {
                            break;
                        }

                        // ReadBoolean throws if the next token is not a MessagePack boolean.
                        __RedirectRequired__ = reader.ReadBoolean();
                        continue;
                    default:
                        break;
                }

                // Consumes the value of any key not matched above so the loop stays aligned with
                // the next key.
                reader.Skip();
            }

            // Constructor arguments follow its parameter order. Duplicate keys leave only their
            // last value.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardTopupFromCardResultModel(__PayAmount__, __RedirectUrl__, __RedirectRequired__, __HtmlComment__, __ReturnUrl__);
            reader.Depth--;
            return ____result;
        }
    }
}
