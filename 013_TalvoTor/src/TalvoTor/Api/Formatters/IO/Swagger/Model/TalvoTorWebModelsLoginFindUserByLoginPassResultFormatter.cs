/*
 * Converts a find-user-by-login-and-password result to and from a MessagePack map with two
 * string-keyed entries: a boolean flag and a list of users. Serialize always writes both keys in a
 * fixed order. Deserialize accepts the keys in any order, ignores keys it does not know, and
 * builds the result through its constructor only after the whole map has been read. The user list
 * is handed to whatever formatter the options' resolver supplies, so that formatter decides the
 * list's wire shape.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// MessagePack formatter of Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassResult
    /// </summary>
    public sealed class TalvoTorWebModelsLoginFindUserByLoginPassResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassResult>
    {
        /// <summary>
        /// Each array is a one-byte prefix followed by the key's bytes. Serialize writes the whole
        /// array verbatim as the encoded map key. Deserialize compares against Slice(1), because
        /// the key span it reads does not include that prefix.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_CaptchaRequired() { return new byte[16] { 175, 67, 97, 112, 116, 99, 104, 97, 82, 101, 113, 117, 105, 114, 101, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_Users() { return new byte[6] { 165, 85, 115, 101, 114, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count of 2 must match the number of key/value pairs written below, because a
            // reader uses this header to decide how many entries to consume.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_CaptchaRequired());
            writer.Write(value.CaptchaRequired);
            writer.WriteRaw(GetSpan_Users());
            // The list formatter is looked up from the resolver on each call, and
            // GetFormatterWithVerify throws if the resolver has no formatter for this type.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser>>().Serialize(ref writer, value.Users, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassResult Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the configured maximum
            // is passed, which bounds how deeply nested input can recurse; the matching decrement
            // comes just before returning.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            bool? __CaptchaRequired__ = default(bool?);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser> __Users__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser>);

            // Each iteration consumes exactly one key and one value, either by reading the value
            // into a local or by skipping it, so the reader stays aligned from entry to entry.
            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on key length first narrows the candidates cheaply before any byte
                // comparison.
                switch (stringKey.Length)
                {
                    case 15:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CaptchaRequired().Slice(1)))
                        {
                            __CaptchaRequired__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                    case 5:
                        // GetKey packs the short key's bytes into an unsigned integer, and that
                        // integer is compared with a fixed constant instead of comparing byte by
                        // byte.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 495840490325uL)
                        {
                            __Users__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // This is reached for unknown keys and for keys whose length matched but whose
                // bytes did not; skipping the value moves the reader to the next key.
                reader.Skip();
            }

            // A key that never appears leaves its default, so a missing CaptchaRequired becomes
            // false and a missing Users stays null; a repeated key overwrites the earlier value.
            global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassResult ____result = new global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassResult((__CaptchaRequired__ ?? default(bool)), __Users__);
            reader.Depth--;
            return ____result;
        }
    }

}
