/*
 * Converts a model holding one string, Answer, to and from a MessagePack map with one entry; on
 * reading, any other key is skipped, and a missing Answer leaves it null.
 */
using System;
using System.Linq;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// ModelFormatter(MessagePack)
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtDebtConfirmModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtConfirmModel>
    {
        private static ReadOnlySpan<byte> GetSpan_Answer() => new byte[] { 166, 65, 110, 115, 119, 101, 114 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtConfirmModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // One entry, matching the single key/value pair written below.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Answer());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Answer, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtConfirmModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws past the configured limit; it is lowered
            // again before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __Answer__ = null;

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The length test ensures the six-byte key is consumed whole by one GetKey call,
                // so the integer comparison matches only that exact key.
                if (stringKey.Length == 6 && MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 125780121316929UL)
                {
                    __Answer__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                    continue;
                }

                // Consumes the value of any other key so that the next iteration starts at a key.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtConfirmModel(__Answer__);
            reader.Depth--;
            return ____result;
        }
    }
}
