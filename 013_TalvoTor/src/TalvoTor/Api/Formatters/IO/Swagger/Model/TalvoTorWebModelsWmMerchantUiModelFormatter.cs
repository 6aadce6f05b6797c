/*
 * Converts the UI model, made of two strings and a nested warning model, to and from a MessagePack
 * map whose keys are property names. Serialize writes three pairs in a fixed order with raw
 * pre-encoded keys, sending the warning through the resolver to the warning formatter. Deserialize
 * reads the pairs in any order, picks each by key length and packed integer key, skips anything
 * else, and builds the model after the whole map is read.
 */
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

#pragma warning disable 168 // warning CS0168: The variable 'variable' is declared but never used
#pragma warning disable 219 // warning CS0219: The variable 'variable' is assigned but its value is never used
#pragma warning disable 162 // Unreachable code
#pragma warning disable 164 // This label has not been referenced
#pragma warning disable 618 // Type or member is obsolete

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmMerchantUiModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiModel>
    {
        /// <summary>
        /// Serialize copies these pre-encoded keys out with WriteRaw. They must match the GetKey
        /// constants that Deserialize accepts for the same properties.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[5 + 1] { 165, 84, 105, 116, 108, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Ok() { return new byte[2 + 1] { 162, 79, 107 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Warning() { return new byte[7 + 1] { 167, 87, 97, 114, 110, 105, 110, 103 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Three pairs follow, and this count must change along with them.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Ok());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Ok, options);
            writer.WriteRaw(GetSpan_Warning());
            // A null Warning goes to the warning formatter, which writes a nil and reads it back
            // as null.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiWarningModel>().Serialize(ref writer, value.Warning, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This map counts as one depth level, and the nested warning read adds another.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Any key absent from the input leaves its local null.
            string __Title__ = default(string);
            string __Ok__ = default(string);
            global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiWarningModel __Warning__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiWarningModel);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Lengths 5, 2 and 7 each identify exactly one key, and every other length is
                // skipped.
                switch (stringKey.Length)
                {
                    default:
                    // Skip discards the value after an unknown key, so the reader stays on a key
                    // boundary.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 435611265364uL) goto FAIL;

                            __Title__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                    case 2:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            // A two-byte key other than the expected one falls to FAIL and its
                            // value is skipped.
                            if (keyAsPropertyName != 27471uL) goto FAIL;

                            __Ok__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                    case 7:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 29113321704808791uL) goto FAIL;

                            __Warning__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiWarningModel>().Deserialize(ref reader, options);
                            continue;
                        }
                }
            }

            // The model is built from the buffered locals once every pair has been read.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiModel(__Title__, __Ok__, __Warning__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 162
#pragma warning restore 164
#pragma warning restore 618
