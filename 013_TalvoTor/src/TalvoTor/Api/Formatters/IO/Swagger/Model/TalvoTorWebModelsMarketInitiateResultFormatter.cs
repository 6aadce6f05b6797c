/*
 * Encodes the market initiate result as a seven-entry MessagePack map with property-name keys and
 * decodes such maps back. The result holds an invoice number, name, email, link,
 * confirmation-methods enum, operation Guid and challenge string. Serialize writes the keys from
 * the fixed spans in a set order and passes every value except the invoice number to the
 * resolver's formatters. Deserialize collects fields into locals by key length, then either
 * compares the whole key against a span or matches it as a number, and finally calls the
 * constructor, whose argument order differs from the wire order.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using MessagePack;
    using MessagePack.Formatters;
    using System;
    using System.Buffers;
    using System.Linq;

    public sealed class TalvoTorWebModelsMarketInitiateResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketInitiateResult>
    {
        /// <summary>
        /// These spans serve both directions: Serialize writes them raw, and for the longer keys
        /// Deserialize compares the key it read against the span with its first byte sliced off.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_ConfirmationMethods()
        {
            return new byte[] { (byte)179, (byte)67, (byte)111, (byte)110, (byte)102, (byte)105, (byte)114, (byte)109, (byte)97, (byte)116, (byte)105, (byte)111, (byte)110, (byte)77, (byte)101, (byte)116, (byte)104, (byte)111, (byte)100, (byte)115 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_InvoiceId()
        {
            return new byte[] { (byte)169, (byte)73, (byte)110, (byte)118, (byte)111, (byte)105, (byte)99, (byte)101, (byte)73, (byte)100 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Name()
        {
            return new byte[] { (byte)164, (byte)78, (byte)97, (byte)109, (byte)101 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Email()
        {
            return new byte[] { (byte)165, (byte)69, (byte)109, (byte)97, (byte)105, (byte)108 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Link()
        {
            return new byte[] { (byte)164, (byte)76, (byte)105, (byte)110, (byte)107 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_OperationId()
        {
            return new byte[] { (byte)171, (byte)79, (byte)112, (byte)101, (byte)114, (byte)97, (byte)116, (byte)105, (byte)111, (byte)110, (byte)73, (byte)100 };
        }

        private static System.ReadOnlySpan<byte> GetSpan_Challenge()
        {
            return new byte[] {
                (byte)169,
                (byte)67,
                (byte)104,
                (byte)97,
                (byte)108,
                (byte)108,
                (byte)101,
                (byte)110,
                (byte)103,
                (byte)101};
        }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketInitiateResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Seven must equal the number of key/value pairs that follow; a mismatch would leave
            // readers misaligned on the remaining bytes.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_ConfirmationMethods());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketInitiateResult.ConfirmationMethodsEnum>().Serialize(ref writer, value.ConfirmationMethods, options);
            writer.WriteRaw(GetSpan_InvoiceId());
            // InvoiceId is written directly with the writer and read back with ReadInt64 below.
            writer.Write(value.InvoiceId);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Email());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Email, options);
            writer.WriteRaw(GetSpan_Link());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Link, options);
            writer.WriteRaw(GetSpan_OperationId());
            formatterResolver.GetFormatterWithVerify<Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_Challenge());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketInitiateResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Each local starts at its default, so a key absent from the input yields the enum's
            // zero value, 0, null or Guid.Empty in the result.
            global::IO.Swagger.Model.TalvoTorWebModelsMarketInitiateResult.ConfirmationMethodsEnum __confirmationMethods__ = default;
            long __invoiceId__ = default;
            string __name__ = default;
            string __email__ = default;
            string __link__ = default;
            Guid __operationId__ = default;
            string __challenge__ = default;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Unknown keys arrive here, and so does any key of a listed length that fails
                    // its match; Skip consumes the value so the loop stays aligned on the next
                    // key.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // A length with a single candidate key is checked byte for byte with
                    // SequenceEqual against the stored span minus its leading byte; a 19-byte key
                    // that differs anywhere goes to FAIL and its value is skipped.
                    case 19:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ConfirmationMethods().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __confirmationMethods__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketInitiateResult.ConfirmationMethodsEnum>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        // GetKey takes the span by reference and advances it past the bytes it
                        // turned into the number, so for these nine-byte keys one byte is still
                        // left afterwards.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 5288742641909263945UL: // InvoiceId
                                // The number matches only the leading bytes of a nine-byte key, so
                                // this check on the leftover byte confirms the last character; if
                                // it differs, the entry is treated as unknown and skipped.
                                if (stringKey[0] != 100)
                                {
                                    goto FAIL;
                                }

                                __invoiceId__ = reader.ReadInt64();
                                continue;
                            // Challenge gets the same leftover-byte check, with its own expected
                            // byte.
                            case 7453005949693945923UL: // Challenge
                                if (stringKey[0] != 101)
                                {
                                    goto FAIL;
                                }

                                __challenge__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL: // Name
                                __name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1802398028UL: // Link
                                __link__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 465624460613UL: // Email
                                __email__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // OperationId has the only eleven-byte key, so it is matched with a full
                    // comparison, as ConfirmationMethods is.
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_OperationId().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __operationId__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The constructor takes invoiceId first and confirmationMethods fifth, unlike the map
            // order, so the arguments here are positional and must follow the constructor's
            // signature.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketInitiateResult(__invoiceId__, __name__, __email__, __link__, __confirmationMethods__, __operationId__, __challenge__);
            // This undoes the earlier DepthStep, so the caller's depth is unchanged after this
            // object.
            reader.Depth--;
            return ____result;
        }
    }
}
