/*
 * Converts the trusted-purse model to and from a one-entry MessagePack map holding Name. Serialize
 * writes the key span as-is and then the string through the resolver's formatter. Deserialize
 * scans every entry, keeps the Name value, skips the rest and then builds the model.
 */
using System;
using System.Buffers;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for TalvoTorWebModelsTelsaNexTrustedPurseModel. It is a one-entry map holding
    /// Name, and a nil value maps to null.
    /// </summary>
    public sealed class TalvoTorWebModelsTelsaNexTrustedPurseModelFormatter : IMessagePackFormatter<TalvoTorWebModelsTelsaNexTrustedPurseModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsTelsaNexTrustedPurseModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of one must match the single pair written next.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
        }

        public TalvoTorWebModelsTelsaNexTrustedPurseModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // reader.Depth is raised here and lowered again just before the return. The nil path
            // above returns before this line, so it has nothing to undo.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The length test runs first, so GetKey only sees four-byte keys, and its result
                // is compared with a fixed constant. If Name appears twice, the last value wins.
                // If it is absent, the model is built with null.
                if (stringKey.Length == 4 && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701667150UL)
                {
                    __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                    continue;
                }

                // The key bytes are already read, so Skip discards just the value of an entry that
                // did not match.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexTrustedPurseModel(__Name__);
            reader.Depth--;
            return ____result;
        }
    }
}
