/*
 * Converts InitiateWmToPhoneResult to and from a MessagePack map of five entries: a
 * confirmation-methods enum, a bool, an int, an operation Guid and a challenge string. Serialize
 * emits nil for null, or else the map. The bool and the int go directly to the writer, and the
 * other three values go through the resolver in options. Deserialize reads entries in any order,
 * matches each key by length and then by bytes, and skips unknown ones. It then passes the values
 * to the constructor in that constructor's own parameter order.
 */
#pragma warning disable 108 // hides inherited member
#pragma warning disable 618 // member marked obsolete warning
#pragma warning disable 612 // member marked obsolete error
#pragma warning disable CS1591 // document missing XML for public

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using System.Linq;
    using global::MessagePack;
    using global::MessagePack.Formatters;

    public sealed class TalvoTorWebModelsInitiateWmToPhoneResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsInitiateWmToPhoneResult>
    {
        /// <summary>
        /// Each span is a complete key for WriteRaw. Deserialize compares only the bytes after the
        /// first, which gives key lengths of 19, 22, 17, 11 and 9 for the case labels.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_ConfirmationMethods() => new byte[]{179, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 77, 101, 116, 104, 111, 100, 115};
        static ReadOnlySpan<byte> GetSpan_PreviousInvoiceNotPaid() => new byte[]{182, 80, 114, 101, 118, 105, 111, 117, 115, 73, 110, 118, 111, 105, 99, 101, 78, 111, 116, 80, 97, 105, 100};
        static ReadOnlySpan<byte> GetSpan_PreviousInvoiceId() => new byte[]{177, 80, 114, 101, 118, 105, 111, 117, 115, 73, 110, 118, 111, 105, 99, 101, 73, 100};
        static ReadOnlySpan<byte> GetSpan_OperationId() => new byte[]{171, 79, 112, 101, 114, 97, 116, 105, 111, 110, 73, 100};
        static ReadOnlySpan<byte> GetSpan_Challenge() => new byte[]{169, 67, 104, 97, 108, 108, 101, 110, 103, 101};

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsInitiateWmToPhoneResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Five must equal the pairs written below; a mismatch makes readers take too few or
            // too many entries.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_ConfirmationMethods()); formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsInitiateWmToPhoneResult.ConfirmationMethodsEnum>().Serialize(ref writer, value.ConfirmationMethods, options);
            // PreviousInvoiceNotPaid and PreviousInvoiceId bypass the resolver and are read back
            // with ReadBoolean and ReadInt32, so a change to either property type must be made on
            // both sides.
            writer.WriteRaw(GetSpan_PreviousInvoiceNotPaid()); writer.Write(value.PreviousInvoiceNotPaid);
            writer.WriteRaw(GetSpan_PreviousInvoiceId()); writer.Write(value.PreviousInvoiceId);
            writer.WriteRaw(GetSpan_OperationId()); formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_Challenge()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsInitiateWmToPhoneResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this nesting level and throws past the configured limit, and
            // Depth-- before the return releases it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Defaults stand in for absent keys: the enum's zero value, false, 0, an empty Guid
            // and a null challenge.
            global::IO.Swagger.Model.TalvoTorWebModelsInitiateWmToPhoneResult.ConfirmationMethodsEnum __ConfirmationMethods__ = default(global::IO.Swagger.Model.TalvoTorWebModelsInitiateWmToPhoneResult.ConfirmationMethodsEnum);
            bool __PreviousInvoiceNotPaid__ = default(bool);
            int __PreviousInvoiceId__ = default(int);
            System.Guid __OperationId__ = default(System.Guid);
            string __Challenge__ = default(string);

            // Runs once per map entry, so a duplicate key overwrites the earlier value and unknown
            // keys use up their own iteration.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each of the five keys has a distinct length, so every case needs only one byte
                // comparison. An unknown key of the same length fails that comparison and falls
                // through to Skip.
                switch (stringKey.Length)
                {
                    case 19:
                        if (stringKey.SequenceEqual(GetSpan_ConfirmationMethods().Slice(1)))
                        {
                            __ConfirmationMethods__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsInitiateWmToPhoneResult.ConfirmationMethodsEnum>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 22:
                        if (stringKey.SequenceEqual(GetSpan_PreviousInvoiceNotPaid().Slice(1)))
                        {
                            __PreviousInvoiceNotPaid__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                    case 17:
                        if (stringKey.SequenceEqual(GetSpan_PreviousInvoiceId().Slice(1)))
                        {
                            __PreviousInvoiceId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 11:
                        if (stringKey.SequenceEqual(GetSpan_OperationId().Slice(1)))
                        {
                            __OperationId__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 9:
                        if (stringKey.SequenceEqual(GetSpan_Challenge().Slice(1)))
                        {
                            __Challenge__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Skip consumes the value of an unmatched key so the loop stays on key boundaries.
                reader.Skip();
            }

            // The constructor takes the two invoice values first and ConfirmationMethods third,
            // which differs from the write order in Serialize, so this call must follow the
            // parameter list rather than the key order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsInitiateWmToPhoneResult(__PreviousInvoiceNotPaid__, __PreviousInvoiceId__, __ConfirmationMethods__, __OperationId__, __Challenge__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
#pragma warning restore 1591
