/*
 * Converts InitiateTransactionResult to and from a MessagePack map of three entries: a
 * confirmation-methods enum, an operation Guid and a challenge string. Serialize emits nil for
 * null, or else the map, with all three values written by formatters taken from the resolver in
 * options. Deserialize accepts the entries in any order and selects the target by key length and
 * then by exact bytes. It discards unknown entries with Skip and builds the result through its
 * constructor. The GetSpan_ helpers supply the key bytes to both directions.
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

    public sealed class TalvoTorWebModelsInitiateTransactionResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult>
    {
        /// <summary>
        /// The first byte of each span is written by WriteRaw but is dropped by Slice(1) when
        /// matching, so the remaining lengths of 19, 11 and 9 are the case labels in Deserialize.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_ConfirmationMethods() => new byte[]{179, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 77, 101, 116, 104, 111, 100, 115};
        static ReadOnlySpan<byte> GetSpan_OperationId() => new byte[]{171, 79, 112, 101, 114, 97, 116, 105, 111, 110, 73, 100};
        static ReadOnlySpan<byte> GetSpan_Challenge() => new byte[]{169, 67, 104, 97, 108, 108, 101, 110, 103, 101};

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Three matches the three pairs written below and must change with them.
            writer.WriteMapHeader(3);
            // The enum is written by the resolver's formatter, so its stored form depends on the
            // resolver in options, and the reading side must use a resolver that reads the same
            // form.
            writer.WriteRaw(GetSpan_ConfirmationMethods()); formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult.ConfirmationMethodsEnum>().Serialize(ref writer, value.ConfirmationMethods, options);
            writer.WriteRaw(GetSpan_OperationId()); formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_Challenge()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth and throws if it exceeds the configured maximum; the
            // Depth-- before the return restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Missing keys leave the enum at zero, the Guid empty and the challenge null.
            global::IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult.ConfirmationMethodsEnum __ConfirmationMethods__ = default(global::IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult.ConfirmationMethodsEnum);
            System.Guid __OperationId__ = default(System.Guid);
            string __Challenge__ = default(string);

            // Runs once per entry. A key that appears twice keeps only its last value.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 19:
                        if (stringKey.SequenceEqual(GetSpan_ConfirmationMethods().Slice(1)))
                        {
                            __ConfirmationMethods__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult.ConfirmationMethodsEnum>().Deserialize(ref reader, options);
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

                // Unmatched keys, including those of a known length with different bytes, have
                // their value consumed here so that the next read lands on a key.
                reader.Skip();
            }

            // The arguments follow the constructor's order of ConfirmationMethods, OperationId and
            // Challenge, so a change to that parameter list requires editing this call.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult(__ConfirmationMethods__, __OperationId__, __Challenge__);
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
