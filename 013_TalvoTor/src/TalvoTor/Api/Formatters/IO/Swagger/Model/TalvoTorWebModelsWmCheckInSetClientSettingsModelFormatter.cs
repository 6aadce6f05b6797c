/*
 * Converts the check-in client settings model to and from a MessagePack map keyed by property-name
 * strings. Serialize writes a fixed 11-entry map. Each key comes from a pre-encoded byte span.
 * Booleans and the double offset are written directly through the writer, and every other value
 * goes through the resolver's formatter for its type. Deserialize reads the map in any key order,
 * dispatching first on key length and then on packed key bytes. It collects values into locals
 * that start at defaults, skips unknown keys, and finally builds the model through its
 * constructor. Both paths share the key spans: Serialize writes them whole, and Deserialize
 * compares against them without their first byte.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using IO.Swagger.Client;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmCheckInSetClientSettingsModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsWmCheckInSetClientSettingsModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSetClientSettingsModel>
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// Each GetSpan_ method returns the complete encoded map key, string header byte included,
        /// so Serialize can copy it with WriteRaw instead of encoding the name on every call.
        /// Deserialize compares against slices of the same arrays, so a change here changes both
        /// what is written and what is recognised.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_EnumTrackInterval() => new byte[] { 177, 69, 110, 117, 109, 84, 114, 97, 99, 107, 73, 110, 116, 101, 114, 118, 97, 108 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_Tag() => new byte[] { 163, 84, 97, 103 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_IsGpsEnabled() => new byte[] { 172, 73, 115, 71, 112, 115, 69, 110, 97, 98, 108, 101, 100 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_DeviceAuthId() => new byte[] { 172, 68, 101, 118, 105, 99, 101, 65, 117, 116, 104, 73, 100 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_DeviceId() => new byte[] { 168, 68, 101, 118, 105, 99, 101, 73, 100 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_DeviceName() => new byte[] { 170, 68, 101, 118, 105, 99, 101, 78, 97, 109, 101 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_IsNetLocationEnabled() => new byte[] { 180, 73, 115, 78, 101, 116, 76, 111, 99, 97, 116, 105, 111, 110, 69, 110, 97, 98, 108, 101, 100 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_ClientTimeZoneOffset() => new byte[] { 180, 67, 108, 105, 101, 110, 116, 84, 105, 109, 101, 90, 111, 110, 101, 79, 102, 102, 115, 101, 116 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_ClientUtcDateTime() => new byte[] { 177, 67, 108, 105, 101, 110, 116, 85, 116, 99, 68, 97, 116, 101, 84, 105, 109, 101 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_ClientLocalDateTime() => new byte[] { 179, 67, 108, 105, 101, 110, 116, 76, 111, 99, 97, 108, 68, 97, 116, 101, 84, 105, 109, 101 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_IsWakeUpSpecified() => new byte[] { 177, 73, 115, 87, 97, 107, 101, 85, 112, 83, 112, 101, 99, 105, 102, 105, 101, 100 };
        #pragma warning restore IDE1006

        /// <summary>
        /// A null model becomes a single Nil token, which Deserialize turns back into null.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSetClientSettingsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The map has no terminator, so readers rely on this count alone. It must equal the
            // key/value pairs written below, currently 11, and has to change whenever a property
            // is added or removed.
            writer.WriteMapHeader(11);
            writer.WriteRaw(GetSpan_EnumTrackInterval());
            // Enum values go through the resolver, so the enum's registered formatter decides
            // their wire form.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum>().Serialize(ref writer, value.EnumTrackInterval, options);
            writer.WriteRaw(GetSpan_Tag());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Tag, options);
            writer.WriteRaw(GetSpan_IsGpsEnabled());
            // Booleans, and below the double offset, use the writer's primitive overloads
            // directly, with no resolver lookup.
            writer.Write(value.IsGpsEnabled);
            writer.WriteRaw(GetSpan_DeviceAuthId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DeviceAuthId, options);
            writer.WriteRaw(GetSpan_DeviceId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DeviceId, options);
            writer.WriteRaw(GetSpan_DeviceName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DeviceName, options);
            writer.WriteRaw(GetSpan_IsNetLocationEnabled());
            writer.Write(value.IsNetLocationEnabled);
            writer.WriteRaw(GetSpan_ClientTimeZoneOffset());
            writer.Write(value.ClientTimeZoneOffset);
            writer.WriteRaw(GetSpan_ClientUtcDateTime());
            // DateTime values use the resolver's DateTime formatter, so their encoding follows
            // whichever resolver the options carry.
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.ClientUtcDateTime, options);
            writer.WriteRaw(GetSpan_ClientLocalDateTime());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.ClientLocalDateTime, options);
            writer.WriteRaw(GetSpan_IsWakeUpSpecified());
            writer.Write(value.IsWakeUpSpecified);
        }

        /// <summary>
        /// Accepts the output of Serialize or any map with the same string keys, in any order.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSetClientSettingsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the limit from the security
            // options. The matching reader.Depth-- before returning keeps the count balanced for
            // sibling objects.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Each property starts at a default, so a key missing from the input still gives a
            // defined value: EnumTrackInterval falls back to NUMBER_0, strings to null, booleans
            // to false, the offset to 0 and the dates to DateTime.MinValue.
            global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum __EnumTrackInterval__ = global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum.NUMBER_0;
            string __Tag__ = default(string);
            bool __IsGpsEnabled__ = default(bool);
            string __DeviceAuthId__ = default(string);
            string __DeviceId__ = default(string);
            string __DeviceName__ = default(string);
            bool __IsNetLocationEnabled__ = default(bool);
            double __ClientTimeZoneOffset__ = default(double);
            System.DateTime __ClientUtcDateTime__ = default(System.DateTime);
            System.DateTime __ClientLocalDateTime__ = default(System.DateTime);
            bool __IsWakeUpSpecified__ = default(bool);

            // A repeated key is simply read again, so its last occurrence wins.
            for (int i = 0; i < length; i++)
            {
                // The key is read as raw bytes without building a string. Switching on its length
                // first sends a key of any other length straight to Skip.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 3:
                        // GetKey packs the key's bytes into an integer and advances stringKey past
                        // them. The three-byte key fits in one packed value, so one comparison
                        // decides the match.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6775124UL)
                        {
                            __Tag__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7226418554738206020UL)
                        {
                            __DeviceId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 10:
                        // The ten-byte key is compared byte for byte against the stored span minus
                        // its leading header byte, hence Slice(1).
                        if (stringKey.SequenceEqual(GetSpan_DeviceName().Slice(1)))
                        {
                            __DeviceName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 12:
                        {
                            // Twelve-byte keys need two GetKey calls. The first eight bytes pick
                            // between the two candidates, and the remaining four confirm the
                            // match. A failed second check falls through to Skip.
                            var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (key == 7020625231224468297UL)
                            {
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1684368482UL)
                                {
                                    __IsGpsEnabled__ = reader.ReadBoolean();
                                    continue;
                                }
                            }
                            else if (key == 8449145853569295684UL)
                            {
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1682532468UL)
                                {
                                    __DeviceAuthId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                            }
                        }
                        break;
                    case 17:
                        {
                            // After one GetKey has consumed eight bytes, the rest of the key is
                            // compared with the stored span from index 9, which skips the header
                            // byte plus those eight bytes. Three keys share this length and are
                            // told apart by the first packed value.
                            var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (key == 7161130589435031109UL)
                            {
                                if (stringKey.SequenceEqual(GetSpan_EnumTrackInterval().Slice(9)))
                                {
                                    __EnumTrackInterval__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum>().Deserialize(ref reader, options);
                                    continue;
                                }
                            }
                            else if (key == 8094487417137361737UL)
                            {
                                if (stringKey.SequenceEqual(GetSpan_IsWakeUpSpecified().Slice(9)))
                                {
                                    __IsWakeUpSpecified__ = reader.ReadBoolean();
                                    continue;
                                }
                            }
                            else if (key == 8382734298916678723UL)
                            {
                                if (stringKey.SequenceEqual(GetSpan_ClientUtcDateTime().Slice(9)))
                                {
                                    __ClientUtcDateTime__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                                    continue;
                                }
                            }
                        }
                        break;
                    case 19:
                        // The 19-byte length has a single candidate, compared whole after dropping
                        // the header byte.
                        if (stringKey.SequenceEqual(GetSpan_ClientLocalDateTime().Slice(1)))
                        {
                            __ClientLocalDateTime__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 20:
                        {
                            // Two 20-byte keys are told apart by their first eight bytes, then the
                            // tail is compared from index 9 as in the 17-byte case.
                            var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (key == 7165029594969305929UL)
                            {
                                if (stringKey.SequenceEqual(GetSpan_IsNetLocationEnabled().Slice(9)))
                                {
                                    __IsNetLocationEnabled__ = reader.ReadBoolean();
                                    continue;
                                }
                            }
                            else if (key == 7589819289522760771UL)
                            {
                                if (stringKey.SequenceEqual(GetSpan_ClientTimeZoneOffset().Slice(9)))
                                {
                                    // Read as a double, matching writer.Write(double) in
                                    // Serialize.
                                    __ClientTimeZoneOffset__ = reader.ReadDouble();
                                    continue;
                                }
                            }
                        }
                        break;
                }

                // Reached for unknown keys and for keys of a known length whose bytes do not
                // match. Skip consumes the value, including any nested structure, so the next
                // iteration starts at a key.
                reader.Skip();
            }

            // Arguments follow the constructor's parameter order, not the wire order:
            // EnumTrackInterval is passed tenth here though it is written first. Reordering either
            // list must keep each value in its own parameter slot.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInSetClientSettingsModel(__Tag__, __IsGpsEnabled__, __DeviceAuthId__, __DeviceId__, __DeviceName__, __IsNetLocationEnabled__, __ClientTimeZoneOffset__, __ClientUtcDateTime__, __ClientLocalDateTime__, __EnumTrackInterval__, __IsWakeUpSpecified__);
            reader.Depth--;
            return ____result;
        }
    }
}
