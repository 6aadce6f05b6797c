/*
 * Writes and reads the currencies model as a one-entry MessagePack map holding the string Number.
 * A nil token stands for a null model. An empty map, or one without the Number key, produces a
 * model whose Number is null. Values under unrecognised keys are skipped.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardGetCurrenciesModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardGetCurrenciesModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Number() { return new byte[]{166, 78, 117, 109, 98, 101, 114}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardGetCurrenciesModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Exactly one pair follows, so the count is one. Writing more fields means raising
            // this count to match.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Number());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Number, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardGetCurrenciesModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth and throws past the configured limit. The Depth decrement
            // just before the return balances it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Number__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 6:
                        // GetKey consumes all six key bytes as one number. A six-byte key other
                        // than Number lands in default and its value is skipped.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 125779768603982UL:
                                __Number__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            default:
                                break;
                        }

                        break;
                    default:
                        break;
                }

                // Reached only for keys that did not match, so their values are consumed without
                // being stored.
                reader.Skip();
            }

            // A Number key seen more than once leaves only its last value here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardGetCurrenciesModel(__Number__);
            reader.Depth--;
            return ____result;
        }
    }
}
