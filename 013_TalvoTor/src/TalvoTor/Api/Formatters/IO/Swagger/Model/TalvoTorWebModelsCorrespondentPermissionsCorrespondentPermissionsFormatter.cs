/*
 * Converts a correspondent's permission settings to and from a two-entry MessagePack map keyed by
 * property names. Serialize writes the enum through the resolver's formatter and the confirmation
 * flag directly, always in the same order. Deserialize reads the entries in any order, uses the
 * key length and then the exact key bytes to choose a field, skips anything else, and builds the
 * object once the map is exhausted.
 */
#pragma warning disable 168, 219, 162

using System;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissionsFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions>
    {
        static System.ReadOnlySpan<byte> GetSpan_Permissions() => new byte[12] { 171, 80, 101, 114, 109, 105, 115, 115, 105, 111, 110, 115 };
        /// <summary>
        /// Both keys serve as write bytes and as comparison sources. Each is longer than eight
        /// bytes, so Deserialize matches it with SequenceEqual against the span after its first
        /// byte.
        /// </summary>
        static System.ReadOnlySpan<byte> GetSpan_TransactionConfirmationRequired() => new byte[32] { 191, 84, 114, 97, 110, 115, 97, 99, 116, 105, 111, 110, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 82, 101, 113, 117, 105, 114, 101, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                    writer.WriteNil();
                    return;
            }

            IFormatterResolver resolver = options.Resolver;
            // This must match the two pairs written below, or readers lose their place in the
            // stream.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Permissions());
            // How PermissionsEnum is encoded depends on the formatter the resolver returns for it.
            // Reading it back needs a resolver that gives a compatible formatter.
            resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions.PermissionsEnum>().Serialize(ref writer, value.Permissions, options);
            writer.WriteRaw(GetSpan_TransactionConfirmationRequired());
            writer.Write(value.TransactionConfirmationRequired);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's depth and throws past the configured limit. The
            // reader.Depth-- near the end restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If a key is missing, the enum stays at its zero default and the flag stays false.
            var __Permissions__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions.PermissionsEnum);
            var __TransactionConfirmationRequired__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The case lengths are the key arrays' lengths minus their leading byte, 12 − 1 =
                // 11 and 32 − 1 = 31. A key of any other length has its value skipped.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Permissions().Slice(1))) { goto FAIL; }

                        __Permissions__ = resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions.PermissionsEnum>().Deserialize(ref reader, options);
                        continue;
                    case 31:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_TransactionConfirmationRequired().Slice(1))) { goto FAIL; }

                        __TransactionConfirmationRequired__ = reader.ReadBoolean();
                        continue;
                }
            }

            // Construction comes after the loop, so a repeated key contributes only its last
            // value.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions(__Permissions__, __TransactionConfirmationRequired__);
            reader.Depth--;
            return ____result;
        }
    }
}
