/*
 * Converts a settings model to a three-entry MessagePack map keyed by property name, and back.
 * Serialize writes two enum values and one string, each through the resolver's formatter for its
 * type, in a fixed order. Deserialize takes keys in any order. Because the three key lengths
 * differ, length selects the candidate, and a byte comparison or packed key value confirms it.
 * Unknown entries are skipped, and the values are passed to the model's constructor.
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
    /// TalvoTorWebModelsSettingsSettingsModelFormatter.
    /// </summary>
    public sealed class TalvoTorWebModelsSettingsSettingsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel>
    {
        /// <summary>
        /// These spans pair a one-byte prefix with the key bytes. Serialize writes them whole;
        /// Deserialize compares from Slice(1) on.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_NotCorrespondentPermissions() {
            return new byte[] { 187, 78, 111, 116, 67, 111, 114, 114, 101, 115, 112, 111, 110, 100, 101, 110, 116, 80, 101, 114, 109, 105, 115, 115, 105, 111, 110, 115 };
        }

        private static ReadOnlySpan<byte> GetSpan_EnabledConfirmationMethods() {
            return new byte[] { 186, 69, 110, 97, 98, 108, 101, 100, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 77, 101, 116, 104, 111, 100, 115 };
        }

        /// <summary>
        /// The map key for the _Enum property is the property name exactly as it stands, underscore
        /// included.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan__Enum() {
            return new byte[] { 165, 95, 69, 110, 117, 109 };
        }

        /// <summary>
        /// Serialize.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            // The count 3 must match the pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_NotCorrespondentPermissions());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel.NotCorrespondentPermissionsEnum>().Serialize(ref writer, value.NotCorrespondentPermissions, options);
            writer.WriteRaw(GetSpan_EnabledConfirmationMethods());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel.EnabledConfirmationMethodsEnum>().Serialize(ref writer, value.EnabledConfirmationMethods, options);
            writer.WriteRaw(GetSpan__Enum());
            // The string goes through the resolver, so a null _Enum is written in the form that
            // formatter uses for null.
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value._Enum, options);
        }

        /// <summary>
        /// Deserialize.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This depth step is balanced by Depth-- before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var tmp0 = default(global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel.NotCorrespondentPermissionsEnum);
            var tmp1 = default(global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel.EnabledConfirmationMethodsEnum);
            var tmp2 = default(global::System.String);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The lengths 27, 26 and 5 are distinct, so each leads to one candidate key.
                switch (stringKey.Length)
                {
                    default:
                        goto ERROR;
                    case 27:
                        goto LABEL_NotCorrespondentPermissions;
                    case 26:
                        goto LABEL_EnabledConfirmationMethods;
                    case 5:
                        goto LABEL__Enum;
                }

                // Skip discards the value of any unmatched key.
                ERROR:
                reader.Skip();
                continue;
                // A 27-byte key is accepted only on an exact byte match.
                LABEL_NotCorrespondentPermissions: // NotCorrespondentPermissions
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_NotCorrespondentPermissions().Slice(1))) goto ERROR;

                tmp0 = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel.NotCorrespondentPermissionsEnum>().Deserialize(ref reader, options);
                continue;
                LABEL_EnabledConfirmationMethods: // EnabledConfirmationMethods
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_EnabledConfirmationMethods().Slice(1))) goto ERROR;

                tmp1 = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel.EnabledConfirmationMethodsEnum>().Deserialize(ref reader, options);
                continue;
                // The 5-byte key is confirmed by comparing GetKey's packed integer against a
                // precomputed constant.
                LABEL__Enum: // _Enum
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 470121596255UL) goto ERROR;

                tmp2 = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                continue;
            }

            // Arguments are passed in tmp0 to tmp2 order; keys that were absent leave the enum
            // defaults and a null string.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSettingsSettingsModel(tmp0, tmp1, tmp2);
            reader.Depth--;
            return ____result;
        }
    }
}
