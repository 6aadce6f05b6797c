/*
 * Reads and writes the agreement model, which holds one HTML text string, as a one-entry
 * MessagePack map. The string passes through the resolver's string formatter in both directions,
 * unknown keys are skipped on reading, and a missing key yields a null text.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsSbpAgreementModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSbpAgreementModel>
    {
        /// <summary>
        /// The span is the complete encoded key, written verbatim by WriteRaw, so no string
        /// encoding happens per call.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_HtmlText() { return new byte[] { 168, 72, 116, 109, 108, 84, 101, 120, 116 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSbpAgreementModel value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_HtmlText());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.HtmlText, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsSbpAgreementModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) { return null; }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __HtmlText__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 8:
                        // The eight-byte key is matched by one GetKey integer comparison; a
                        // different eight-byte key breaks out and is skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8392569318875690056UL) { break; }

                        __HtmlText__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }

                reader.Skip();
            }

            // The model is built only after the whole map is consumed, and Depth-- then restores
            // the depth raised by DepthStep.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSbpAgreementModel(__HtmlText__);
            reader.Depth--;
            return ____result;
        }
    }
}
