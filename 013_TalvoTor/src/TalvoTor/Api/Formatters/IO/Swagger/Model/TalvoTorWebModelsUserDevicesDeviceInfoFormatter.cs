/*
 * Converts a user device record to and from a MessagePack map with seventeen string-keyed entries.
 * Serialize writes every field in a fixed order. The numeric and boolean fields are written
 * directly, and strings and DateTime values go through formatters from options.Resolver.
 * Deserialize reads entries in any order. It groups keys by byte length, tells them apart with
 * numeric keys built from their bytes or with a full byte comparison, and discards unknown
 * entries. The collected values are then passed to the model's seventeen-argument constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;

    public sealed class TalvoTorWebModelsUserDevicesDeviceInfoFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesDeviceInfo>
    {
        /// <summary>
        /// Pre-encoded map keys copied verbatim by Serialize. Manufacturer's span is also reused by
        /// Deserialize, where Slice(1) drops its leading header byte to leave only the key bytes.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Os() { return new byte[3] { 162, 79, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Model() { return new byte[6] { 165, 77, 111, 100, 101, 108 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Manufacturer() { return new byte[13] { 172, 77, 97, 110, 117, 102, 97, 99, 116, 117, 114, 101, 114 }; }
        private static System.ReadOnlySpan<byte> GetSpan_DeviceName() { return new byte[11] { 170, 68, 101, 118, 105, 99, 101, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_AppVersion() { return new byte[11] { 170, 65, 112, 112, 86, 101, 114, 115, 105, 111, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_App() { return new byte[4] { 163, 65, 112, 112 }; }
        private static System.ReadOnlySpan<byte> GetSpan_AppIcon() { return new byte[8] { 167, 65, 112, 112, 73, 99, 111, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_LastIp() { return new byte[7] { 166, 76, 97, 115, 116, 73, 112 }; }
        private static System.ReadOnlySpan<byte> GetSpan_LastIpLink() { return new byte[11] { 170, 76, 97, 115, 116, 73, 112, 76, 105, 110, 107 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Location() { return new byte[9] { 168, 76, 111, 99, 97, 116, 105, 111, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_AppId() { return new byte[6] { 165, 65, 112, 112, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_DeviceId() { return new byte[9] { 168, 68, 101, 118, 105, 99, 101, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Created() { return new byte[8] { 167, 67, 114, 101, 97, 116, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_LastActive() { return new byte[11] { 170, 76, 97, 115, 116, 65, 99, 116, 105, 118, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_IsCurrent() { return new byte[10] { 169, 73, 115, 67, 117, 114, 114, 101, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_CanDelete() { return new byte[10] { 169, 67, 97, 110, 68, 101, 108, 101, 116, 101 }; }

        /// <summary>
        /// A null device is written as nil, and Deserialize returns null for it.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesDeviceInfo value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count must match the seventeen pairs written below. Adding or removing a field
            // requires changing it, or the map will be misread.
            writer.WriteMapHeader(17);
            writer.WriteRaw(GetSpan_Id());
            // Id is written as an integer and read back with ReadInt64. AppId and the two flags
            // further down are likewise written without a resolver lookup.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Os());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Os, options);
            writer.WriteRaw(GetSpan_Model());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Model, options);
            writer.WriteRaw(GetSpan_Manufacturer());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Manufacturer, options);
            writer.WriteRaw(GetSpan_DeviceName());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.DeviceName, options);
            writer.WriteRaw(GetSpan_AppVersion());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.AppVersion, options);
            writer.WriteRaw(GetSpan_App());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.App, options);
            writer.WriteRaw(GetSpan_AppIcon());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.AppIcon, options);
            writer.WriteRaw(GetSpan_LastIp());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.LastIp, options);
            writer.WriteRaw(GetSpan_LastIpLink());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.LastIpLink, options);
            writer.WriteRaw(GetSpan_Location());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Location, options);
            writer.WriteRaw(GetSpan_AppId());
            writer.Write(value.AppId);
            writer.WriteRaw(GetSpan_DeviceId());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.DeviceId, options);
            writer.WriteRaw(GetSpan_Created());
            // Created and LastActive use the resolver's DateTime formatter, so their encoding
            // depends on the options passed in.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Created, options);
            writer.WriteRaw(GetSpan_LastActive());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.LastActive, options);
            writer.WriteRaw(GetSpan_IsCurrent());
            writer.Write(value.IsCurrent);
            writer.WriteRaw(GetSpan_CanDelete());
            writer.Write(value.CanDelete);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesDeviceInfo Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Increments reader depth and enforces the configured nesting limit. The reader.Depth
            // decrement at the end undoes it, and it must stay paired with that decrement.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A field whose key never appears keeps this default: zero for the numbers, null for
            // the strings, false for the flags, or a default DateTime.
            var __Id__ = default(global::System.Int64);
            var __Os__ = default(global::System.String);
            var __Model__ = default(global::System.String);
            var __Manufacturer__ = default(global::System.String);
            var __DeviceName__ = default(global::System.String);
            var __AppVersion__ = default(global::System.String);
            var __App__ = default(global::System.String);
            var __AppIcon__ = default(global::System.String);
            var __LastIp__ = default(global::System.String);
            var __LastIpLink__ = default(global::System.String);
            var __Location__ = default(global::System.String);
            var __AppId__ = default(global::System.Int32);
            var __DeviceId__ = default(global::System.String);
            var __Created__ = default(global::System.DateTime);
            var __LastActive__ = default(global::System.DateTime);
            var __IsCurrent__ = default(global::System.Boolean);
            var __CanDelete__ = default(global::System.Boolean);

            for (int i = 0; i < length; i++)
            {
                // The raw key bytes are matched without allocating a string. One ulong variable is
                // reused across the cases that compare more than one candidate.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                ulong key;
                switch (stringKey.Length)
                {
                    case 2:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // Two expected keys are two bytes long, so one computed key is compared
                        // against both constants. A mismatch falls to break and then to Skip.
                        if (key == 25673UL)
                        {
                            __Id__ = reader.ReadInt64();
                            // continue bypasses the Skip at the end of the loop, because the value
                            // has already been read here. A repeated key overwrites the earlier
                            // value.
                            continue;
                        }

                        if (key == 29519UL)
                        {
                            __Os__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 3:
                        // Only one expected key has three bytes, so a single comparison decides
                        // it.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7368769UL)
                        {
                            __App__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 5:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // Two five-byte keys share this branch and are distinguished by their
                        // computed constants.
                        if (key == 430728835137UL)
                        {
                            __AppId__ = reader.ReadInt32();
                            continue;
                        }

                        if (key == 465557548877UL)
                        {
                            __Model__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 123460788642124UL)
                        {
                            __LastIp__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 7:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // Two seven-byte keys share this branch. Each is told apart by its own
                        // constant.
                        if (key == 28259048195715651UL)
                        {
                            __Created__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (key == 31084719662723137UL)
                        {
                            __AppIcon__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 8:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // Eight-byte keys fill one computed ulong completely, so the constant
                        // alone identifies the key.
                        if (key == 7226418554738206020UL)
                        {
                            __DeviceId__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        if (key == 7957695015157985100UL)
                        {
                            __Location__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 9:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // GetKey advances stringKey by reference, so after the first eight bytes
                        // are keyed only the ninth byte remains. Both nine-byte keys are therefore
                        // confirmed by their constant together with that remaining byte.
                        if (key == 7954890152739042121UL && stringKey[0] == (byte)'t')
                        {
                            __IsCurrent__ = reader.ReadBoolean();
                            continue;
                        }

                        if (key == 8387229063242998083UL && stringKey[0] == (byte)'e')
                        {
                            __CanDelete__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                    case 10:
                        key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // For ten-byte keys, the first GetKey covers the first eight bytes and
                        // selects a candidate. The second call inside each case keys the remaining
                        // two bytes, and both must match before the value is read.
                        switch (key)
                        {
                            case 7011653147507975492UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25965UL)
                                {
                                    __DeviceName__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                    continue;
                                }

                                // This break leaves only the inner switch. The break after the
                                // inner switch then falls through to Skip.
                                break;
                            case 7587562933001085260UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 27502UL)
                                {
                                    __LastIpLink__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                            case 7598542775871631425UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28271UL)
                                {
                                    __AppVersion__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                            case 7598807604058612044UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25974UL)
                                {
                                    __LastActive__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                        }

                        break;
                    case 12:
                        // For this twelve-byte key, the whole key is compared with the
                        // Manufacturer span minus its first byte, because that byte is the encoded
                        // header and not part of the key itself.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Manufacturer().Slice(1)))
                        {
                            __Manufacturer__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Reached for every unmatched key, including known lengths whose bytes differ. It
                // discards the value so the next iteration starts on a key.
                reader.Skip();
            }

            // The argument order must follow the constructor's parameter order. The locals are
            // named after fields, but nothing checks that they reach the right parameters.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsUserDevicesDeviceInfo(__Id__, __Os__, __Model__, __Manufacturer__, __DeviceName__, __AppVersion__, __App__, __AppIcon__, __LastIp__, __LastIpLink__, __Location__, __AppId__, __DeviceId__, __Created__, __LastActive__, __IsCurrent__, __CanDelete__);
            reader.Depth--;
            return ____result;
        }
    }
}
