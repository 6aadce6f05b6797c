/*
 * Converts InitiateResult to and from a MessagePack map that holds an operation Guid and a
 * challenge string. Serialize writes nil for null, or else a two-entry map whose values go through
 * the resolver in options. Deserialize reads the entries in any order and matches each key first
 * by length, then by its bytes. It skips unknown keys and passes the collected values to the
 * constructor.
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

    public sealed class TalvoTorWebModelsInitiateResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsInitiateResult>
    {
        /// <summary>
        /// Each span is a complete encoded key for WriteRaw, but Deserialize compares only the
        /// bytes after the first, so OperationId is matched under case 11 and Challenge under case
        /// 9.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_OperationId() => new byte[]{171, 79, 112, 101, 114, 97, 116, 105, 111, 110, 73, 100};
        static ReadOnlySpan<byte> GetSpan_Challenge() => new byte[]{169, 67, 104, 97, 108, 108, 101, 110, 103, 101};

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsInitiateResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count must stay equal to the number of pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_OperationId()); formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_Challenge()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsInitiateResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep increments reader.Depth and throws past the configured limit; the Depth--
            // before the return undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If a key is absent, the result gets an empty Guid or a null challenge.
            System.Guid __OperationId__ = default(System.Guid);
            string __Challenge__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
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

                // Only unmatched keys get here. Skip discards their value so the loop stays
                // aligned on the key positions.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsInitiateResult(__OperationId__, __Challenge__);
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
