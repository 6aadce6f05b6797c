/*
 * Converts the registration-initiate model to and from a MessagePack map keyed by property name,
 * holding a phone string, a captcha Guid and a captcha string. Serialize writes the three entries
 * in a fixed order: each key comes from a pre-encoded byte span and each value goes through the
 * formatter that the resolver in options supplies. Deserialize accepts the entries in any order
 * and matches each key first by length, then by content. It skips entries it does not know and
 * passes what it found to the model's constructor, so absent keys arrive as default values.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsRegistrationRegistrationInitiateModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationInitiateModel>
    {
        /// <summary>
        /// Each span holds a whole pre-encoded map key: Serialize writes it as is with WriteRaw,
        /// and Deserialize compares read keys with all of it except its first byte.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Phone() { return new byte[] { 165, 80, 104, 111, 110, 101 }; }
        static ReadOnlySpan<byte> GetSpan_CaptchaKey() { return new byte[] { 170, 67, 97, 112, 116, 99, 104, 97, 75, 101, 121 }; }
        static ReadOnlySpan<byte> GetSpan_CaptchaValue() { return new byte[] { 172, 67, 97, 112, 116, 99, 104, 97, 86, 97, 108, 117, 101 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationInitiateModel value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            var formatterResolver = options.Resolver;
            // The header count must equal the number of key/value pairs written below, so adding a
            // property means raising it too.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Phone());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Phone, options);
            writer.WriteRaw(GetSpan_CaptchaKey());
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.CaptchaKey, options);
            writer.WriteRaw(GetSpan_CaptchaValue());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CaptchaValue, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationInitiateModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) { return null; }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Phone__ = default(string);
            var __CaptchaKey__ = default(System.Guid);
            var __CaptchaValue__ = default(string);

            // The loop runs once per map entry. A repeated key overwrites the earlier value, and a
            // key that matches nothing falls through to reader.Skip, so its value is consumed and
            // the next key lines up.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        // The five-byte key is checked by comparing GetKey's integer reading of
                        // its bytes with a fixed constant, not by byte comparison.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435644491856UL) { break; }

                        __Phone__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        if (!stringKey.SequenceEqual(GetSpan_CaptchaKey().Slice(1))) { break; }
                        __CaptchaKey__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        if (!stringKey.SequenceEqual(GetSpan_CaptchaValue().Slice(1))) { break; }
                        __CaptchaValue__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }

                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationInitiateModel(__Phone__, __CaptchaKey__, __CaptchaValue__);
            reader.Depth--;
            return ____result;
        }
    }
}
