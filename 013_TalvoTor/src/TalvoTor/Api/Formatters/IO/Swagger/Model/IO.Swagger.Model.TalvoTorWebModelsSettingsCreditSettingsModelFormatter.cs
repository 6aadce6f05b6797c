/*
 * Converts credit settings to a four-entry MessagePack map keyed by property name, and back.
 * Serialize writes the two enum values through the resolver's formatters and writes the boolean
 * and integer directly, always in the same order. Deserialize reads keys in any order. Because the
 * four key lengths differ, length alone selects a single candidate, which is then confirmed byte
 * for byte or by a packed key value. Unknown entries are skipped, and the gathered values go to
 * the model's constructor.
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
    /// TalvoTorWebModelsSettingsCreditSettingsModelFormatter.
    /// </summary>
    public sealed class TalvoTorWebModelsSettingsCreditSettingsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel>
    {
        /// <summary>
        /// Each span is a one-byte prefix plus the key bytes. Serialize writes all of it;
        /// Deserialize compares only the part after Slice(1).
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_AllowedStatus() {
            return new byte[] { 173, 65, 108, 108, 111, 119, 101, 100, 83, 116, 97, 116, 117, 115 };
        }

        private static ReadOnlySpan<byte> GetSpan_AllowedPassport() {
            return new byte[] { 175, 65, 108, 108, 111, 119, 101, 100, 80, 97, 115, 115, 112, 111, 114, 116 };
        }

        private static ReadOnlySpan<byte> GetSpan_HideCreditStatus() {
            return new byte[] { 176, 72, 105, 100, 101, 67, 114, 101, 100, 105, 116, 83, 116, 97, 116, 117, 115 };
        }

        private static ReadOnlySpan<byte> GetSpan_PurseId() {
            return new byte[] { 167, 80, 117, 114, 115, 101, 73, 100 };
        }

        /// <summary>
        /// Serialize.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes nil on write and null on read.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            // The count 4 must match the pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_AllowedStatus());
            // The enums are serialized by whatever formatter the resolver supplies for each enum
            // type. Deserialize must use the same resolver to read them back consistently.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel.AllowedStatusEnum>().Serialize(ref writer, value.AllowedStatus, options);
            writer.WriteRaw(GetSpan_AllowedPassport());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel.AllowedPassportEnum>().Serialize(ref writer, value.AllowedPassport, options);
            writer.WriteRaw(GetSpan_HideCreditStatus());
            writer.Write(value.HideCreditStatus);
            writer.WriteRaw(GetSpan_PurseId());
            // PurseId is written as a plain integer. On read, ReadInt32 fails if the stored
            // integer lies outside the Int32 range.
            writer.Write(value.PurseId);
        }

        /// <summary>
        /// Deserialize.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The depth increase here is undone by Depth-- just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent keys leave each enum at its default value, HideCreditStatus false and PurseId
            // 0.
            var tmp0 = default(global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel.AllowedStatusEnum);
            var tmp1 = default(global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel.AllowedPassportEnum);
            var tmp2 = default(global::System.Boolean);
            var tmp3 = default(global::System.Int32);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The key lengths 7, 13, 15 and 16 are all distinct, so each length leads to
                // exactly one candidate.
                switch (stringKey.Length)
                {
                    default:
                        goto ERROR;
                    case 7:
                        goto LABEL_PurseId;
                    case 13:
                        goto LABEL_AllowedStatus;
                    case 15:
                        goto LABEL_AllowedPassport;
                    case 16:
                        goto LABEL_HideCreditStatus;
                }

                // Skip consumes the value of an unrecognised key so the next iteration starts on a
                // key.
                ERROR:
                reader.Skip();
                continue;
                // A 13-byte key is accepted only if every byte matches the stored key.
                LABEL_AllowedStatus: // AllowedStatus
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_AllowedStatus().Slice(1))) goto ERROR;

                tmp0 = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel.AllowedStatusEnum>().Deserialize(ref reader, options);
                continue;
                LABEL_AllowedPassport: // AllowedPassport
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_AllowedPassport().Slice(1))) goto ERROR;

                tmp1 = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel.AllowedPassportEnum>().Deserialize(ref reader, options);
                continue;
                LABEL_HideCreditStatus: // HideCreditStatus
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_HideCreditStatus().Slice(1))) goto ERROR;

                tmp2 = reader.ReadBoolean();
                continue;
                // The 7-byte key is confirmed by comparing the single integer returned by GetKey
                // against a precomputed constant.
                LABEL_PurseId: // PurseId
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28228197748471120UL) goto ERROR;

                tmp3 = reader.ReadInt32();
                continue;
            }

            // Arguments are passed in tmp0 to tmp3 order: AllowedStatus, AllowedPassport,
            // HideCreditStatus, PurseId.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSettingsCreditSettingsModel(tmp0, tmp1, tmp2, tmp3);
            reader.Depth--;
            return ____result;
        }
    }
}
