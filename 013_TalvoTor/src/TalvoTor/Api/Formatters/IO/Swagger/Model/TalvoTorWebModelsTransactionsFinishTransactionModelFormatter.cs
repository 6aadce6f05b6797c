/*
 * Converts the finish-transaction model, a single string Code, to and from a one-entry MessagePack
 * map. Deserialize reads any number of entries but stores only the value under the Code key,
 * matched by length and one GetKey value. The values of all other keys are skipped. Without that
 * key, or with an empty map, the model is built with a null Code.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTransactionsFinishTransactionModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsFinishTransactionModel>
    {
        /// <summary>
        /// A header byte followed by the name bytes, copied into the output as-is by WriteRaw.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Code() { return new byte[]{164, 67, 111, 100, 101}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTransactionsFinishTransactionModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // One pair follows, so the count is one.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Code());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Code, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTransactionsFinishTransactionModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises nesting depth and throws past the options' limit. The Depth decrement before
            // the return balances it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Code__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // A four-byte key fits in one GetKey read. Any other four-byte key reaches
                        // default and is skipped.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701080899UL:
                                __Code__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            default:
                                break;
                        }

                        break;
                    default:
                        break;
                }

                // Consumes values of keys that did not match, keeping the reader on the next key.
                reader.Skip();
            }

            // If Code appeared more than once, only its last value is passed here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTransactionsFinishTransactionModel(__Code__);
            reader.Depth--;
            return ____result;
        }
    }
}
