/*
 * Turns the set-password model, which carries one password string, into a one-entry MessagePack
 * map and back. Serialize writes the pre-encoded key and then the value through the resolver's
 * string formatter. Deserialize reads however many entries the map holds, keeps the value under
 * the matching key and skips the rest.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsRegistrationRegistrationSetPasswordModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationSetPasswordModel>
    {
        static ReadOnlySpan<byte> GetSpan_Password() { return new byte[] { 168, 80, 97, 115, 115, 119, 111, 114, 100 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationSetPasswordModel value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Password());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Password, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationSetPasswordModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil in place of the map yields a null model, the counterpart of WriteNil in
            // Serialize, and no depth step is taken in that case.
            if (reader.TryReadNil()) { return null; }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Password__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 8:
                        // For an eight-byte key one GetKey call covers the whole key, so a single
                        // comparison with the constant decides the match.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7237970109966541136UL) { break; }

                        __Password__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }

                reader.Skip();
            }

            // If the key never appeared, the constructor receives null for the password.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationSetPasswordModel(__Password__);
            reader.Depth--;
            return ____result;
        }
    }
}
