/*
 * Converts the file-owner model to and from a MessagePack map of three string entries: Wmid, Name
 * and Avatar. Serialize writes each key span as-is and each value through the resolver's string
 * formatter. Deserialize reads entries in any order, matches keys by byte length and a GetKey
 * constant, skips the rest, and builds the model from the collected strings.
 */
using System;
using System.Buffers;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for TalvoTorWebModelsWmFilesFileOwnerModel, holding three string properties
    /// keyed by name. Unknown keys are skipped.
    /// </summary>
    public sealed class TalvoTorWebModelsWmFilesFileOwnerModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmFilesFileOwnerModel>
    {
        /// <summary>
        /// Only Serialize uses these spans. Deserialize matches keys by constant, so editing a span
        /// does not change which keys are accepted on read.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[] { 164, 87, 109, 105, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Avatar() { return new byte[] { 166, 65, 118, 97, 116, 97, 114 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmFilesFileOwnerModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Avatar());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Avatar, options);
        }

        public TalvoTorWebModelsWmFilesFileOwnerModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth against the limit in options.Security; it is restored before the
            // return. The nil path skips both steps.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Any key missing from the input leaves its string null. A repeated key keeps its last
            // value.
            var __Wmid__ = default(string);
            var __Name__ = default(string);
            var __Avatar__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Wmid and Name are both four bytes long, so the nested switch on the GetKey
                    // value separates them. A four-byte key matching neither breaks out to Skip.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    case 6:
                        // Avatar is the only six-byte key and is checked against a single
                        // constant.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 125762889938497UL)
                        {
                            __Avatar__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // The key was already consumed, so Skip discards only the value of an unrecognised
                // entry.
                reader.Skip();
            }

            // Arguments are positional and must follow the constructor's parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel(__Wmid__, __Name__, __Avatar__);
            reader.Depth--;
            return ____result;
        }
    }
}
