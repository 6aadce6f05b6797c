/*
 * Converts a lock callback to a four-entry MessagePack map keyed by property name, and back. The
 * string Code goes through the resolver's formatter, while the integer LockId and the doubles Lat
 * and Lon are written directly. Deserialize reads keys in any order and selects by length. Code
 * and LockId are confirmed by a packed key value. Lat and Lon share a length, so their packed key
 * value decides between them. Unknown entries are skipped, and missing ones stay at defaults.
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
    /// TalvoTorWebModelsSmartlockCallbackModelFormatter.
    /// </summary>
    public sealed class TalvoTorWebModelsSmartlockCallbackModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSmartlockCallbackModel>
    {
        /// <summary>
        /// Each span is a one-byte prefix followed by the key bytes, written whole by Serialize.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Code() {
            return new byte[] { 164, 67, 111, 100, 101 };
        }

        private static ReadOnlySpan<byte> GetSpan_LockId() {
            return new byte[] { 166, 76, 111, 99, 107, 73, 100 };
        }

        private static ReadOnlySpan<byte> GetSpan_Lat() {
            return new byte[] { 163, 76, 97, 116 };
        }

        private static ReadOnlySpan<byte> GetSpan_Lon() {
            return new byte[] { 163, 76, 111, 110 };
        }

        /// <summary>
        /// Serialize.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSmartlockCallbackModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil and read back as null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            // The header count must equal the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Code());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Code, options);
            writer.WriteRaw(GetSpan_LockId());
            // The direct writes must mirror the reads: ReadInt32 for LockId and ReadDouble for Lat
            // and Lon.
            writer.Write(value.LockId);
            writer.WriteRaw(GetSpan_Lat());
            writer.Write(value.Lat);
            writer.WriteRaw(GetSpan_Lon());
            writer.Write(value.Lon);
        }

        /// <summary>
        /// Deserialize.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsSmartlockCallbackModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The depth increase is paired with Depth-- at the end.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Missing keys leave a null Code, a LockId of 0, and coordinates of 0.0.
            var tmp0 = default(global::System.String);
            var tmp1 = default(global::System.Int32);
            var tmp2 = default(global::System.Double);
            var tmp3 = default(global::System.Double);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Key length selects the branch. Both 3-byte keys go to a shared branch.
                switch (stringKey.Length)
                {
                    default:
                        goto ERROR;
                    case 4:
                        goto LABEL_Code;
                    case 6:
                        goto LABEL_LockId;
                    case 3:
                        goto LABEL_Lat_Lon;
                }

                // Skip drops the value of an unrecognised key.
                ERROR:
                reader.Skip();
                continue;
                // Code is accepted only when GetKey's packed value equals the stored constant.
                LABEL_Code: // Code
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701080899UL) goto ERROR;

                tmp0 = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                continue;
                LABEL_LockId: // LockId
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 110266497068876UL) goto ERROR;

                tmp1 = reader.ReadInt32();
                continue;
                // For 3-byte keys, one GetKey value covers the whole key, so the switch both
                // identifies and confirms Lat or Lon, and no further check follows.
                LABEL_Lat_Lon: // Lat, Lon
                switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                {
                    default:
                        goto ERROR;
                    case 7627084UL:
                        goto LABEL_Lat;
                    case 7237452UL:
                        goto LABEL_Lon;
                }

                // Lat is read as a double, mirroring writer.Write(double) in Serialize.
                LABEL_Lat: // Lat
                tmp2 = reader.ReadDouble();
                continue;
                LABEL_Lon: // Lon
                tmp3 = reader.ReadDouble();
                continue;
            }

            // Arguments are passed in tmp0 to tmp3 order: Code, LockId, Lat, Lon.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSmartlockCallbackModel(tmp0, tmp1, tmp2, tmp3);
            reader.Depth--;
            return ____result;
        }
    }
}
