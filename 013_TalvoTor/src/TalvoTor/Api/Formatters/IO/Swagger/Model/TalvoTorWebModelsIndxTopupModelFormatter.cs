/*
 * Converts a top-up model holding one decimal to and from a one-entry MessagePack map. Serialize
 * writes the stored key bytes, then the value through the resolver's decimal formatter.
 * Deserialize keeps only the matching key, skips every other entry and builds the model from the
 * result.
 */
using MessagePack;
using MessagePack.Internal;
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Runtime.CompilerServices;
    using global::IO.Swagger.Client;
    using System;
    using global::MessagePack.Formatters;

    public sealed class TalvoTorWebModelsIndxTopupModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxTopupModel>
    {
        /// <summary>
        /// This span is written raw by Serialize; Deserialize matches by a GetKey number instead.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxTopupModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Begin object
            writer.WriteMapHeader(1);

            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);

            // End object

        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxTopupModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the depth and throws past the limit; Depth-- at the end restores
            // it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Amount__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Because the length test runs first, GetKey is reached only for six-byte keys.
                // Any other length, or a six-byte key with another number, falls through to Skip,
                // and input with no match leaves Amount at 0.
                if (stringKey.Length == 6 && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                {
                    __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                    continue;
                }

                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxTopupModel(__Amount__);
            reader.Depth--;
            return ____result;
        }
    }

}
