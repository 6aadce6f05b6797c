/*
 * Converts the warning model, a title string and a text string, to and from a two-pair MessagePack
 * map whose keys are property names. Serialize writes both pairs with raw pre-encoded keys.
 * Deserialize accepts them in any order, tells them apart by key length, confirms each with the
 * packed key value, and skips unknown entries before calling the two-argument constructor.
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
    public sealed class TalvoTorWebModelsWmMerchantUiWarningModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiWarningModel>
    {
        /// <summary>
        /// The Title array holds the same bytes as the one in the UI model formatter. Both
        /// Deserialize methods also check the same GetKey constant for it, so the two must change
        /// together.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[5 + 1] { 165, 84, 105, 116, 108, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Text() { return new byte[4 + 1] { 164, 84, 101, 120, 116 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiWarningModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The header count must equal the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiWarningModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil in place of the map returns null without touching depth.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep applies the nesting limit, and the Depth-- before returning undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing key leaves its string null, and a repeated key keeps the last value.
            string __Title__ = default(string);
            string __Text__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Length alone separates the two keys, and the packed integer then rejects other
                // keys of the same length.
                switch (stringKey.Length)
                {
                    default:
                    // Skip discards the value of an unrecognised key so the loop stays aligned on
                    // the next pair.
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

                    case 4:
                        {
                            var keyAsPropertyName = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (keyAsPropertyName != 1954047316uL) goto FAIL;

                            __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                }
            }

            // Both strings go to the constructor after the map has been fully read.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmMerchantUiWarningModel(__Title__, __Text__);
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
