/*
 * Converts save-settings to a MessagePack map with a single entry, holding a permissions enum, and
 * back. Serialize writes the one key span followed by the enum, using the resolver's formatter for
 * that enum type. Deserialize loops over however many entries the map header reports. It keeps the
 * value whose key matches, skips every other entry, and builds the model from the result.
 */
using System;
using System.Buffers;
using System.Linq;
using MessagePack;
using System.Runtime.CompilerServices;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Linq;

    /// <summary>
    /// TalvoTorWebModelsSettingsSaveSettingsModelFormatter.
    /// </summary>
    public sealed class TalvoTorWebModelsSettingsSaveSettingsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSettingsSaveSettingsModel>
    {
        /// <summary>
        /// The span is a one-byte prefix plus the key bytes. Deserialize compares only the part
        /// after Slice(1).
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_NotCorrespondentPermissions() {
            return new byte[] { 187, 78, 111, 116, 67, 111, 114, 114, 101, 115, 112, 111, 110, 100, 101, 110, 116, 80, 101, 114, 109, 105, 115, 115, 105, 111, 110, 115 };
        }

        /// <summary>
        /// Serialize.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSettingsSaveSettingsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            // The header count is 1 because exactly one pair follows.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_NotCorrespondentPermissions());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsSaveSettingsModel.NotCorrespondentPermissionsEnum>().Serialize(ref writer, value.NotCorrespondentPermissions, options);
        }

        /// <summary>
        /// Deserialize.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsSettingsSaveSettingsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep enforces the nesting limit, and Depth-- below restores the depth.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If the key is missing, the enum keeps its default value.
            var tmp0 = default(global::IO.Swagger.Model.TalvoTorWebModelsSettingsSaveSettingsModel.NotCorrespondentPermissionsEnum);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only a 27-byte key can match. Every other length is skipped.
                switch (stringKey.Length)
                {
                    default:
                        goto ERROR;
                    case 27:
                        goto LABEL_NotCorrespondentPermissions;
                }

                // Skip drops the unrecognised value so reading stays aligned.
                ERROR:
                reader.Skip();
                continue;
                // A 27-byte key must match the stored bytes exactly before its value is read.
                LABEL_NotCorrespondentPermissions: // NotCorrespondentPermissions
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_NotCorrespondentPermissions().Slice(1))) goto ERROR;

                tmp0 = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsSaveSettingsModel.NotCorrespondentPermissionsEnum>().Deserialize(ref reader, options);
                continue;
            }

            // The constructor receives only the enum value.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSettingsSaveSettingsModel(tmp0);
            reader.Depth--;
            return ____result;
        }
    }
}
