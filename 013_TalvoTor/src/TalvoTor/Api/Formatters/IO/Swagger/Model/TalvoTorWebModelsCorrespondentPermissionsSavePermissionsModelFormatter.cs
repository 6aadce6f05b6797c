/*
 * Converts a save-permissions request to and from a one-entry MessagePack map with a single enum
 * field. Serialize writes that key and hands the value to the resolver's enum formatter.
 * Deserialize finds the key by length and bytes, skips any other entries, and builds the object
 * from whatever value it read.
 */
#pragma warning disable 168, 219, 162

using System;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel>
    {
        static System.ReadOnlySpan<byte> GetSpan_Permissions() => new byte[12] { 171, 80, 101, 114, 109, 105, 115, 115, 105, 111, 110, 115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                    writer.WriteNil();
                    return;
            }

            IFormatterResolver resolver = options.Resolver;
            // There is exactly one pair, so the header count is 1.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Permissions());
            // The enum's wire form is decided by the formatter the resolver supplies for
            // PermissionsEnum.
            resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel.PermissionsEnum>().Serialize(ref writer, value.Permissions, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // With no matching key the enum keeps its zero default.
            var __Permissions__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel.PermissionsEnum);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only an 11-byte key is considered, which is the stored 12-byte array minus its
                // leading byte. A map with two entries, one of them unknown, loops twice and skips
                // one value.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Permissions().Slice(1))) { goto FAIL; }

                        __Permissions__ = resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel.PermissionsEnum>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // DepthStep raised the depth before the loop, and this decrement undoes it once the
            // object exists.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel(__Permissions__);
            reader.Depth--;
            return ____result;
        }
    }
}
