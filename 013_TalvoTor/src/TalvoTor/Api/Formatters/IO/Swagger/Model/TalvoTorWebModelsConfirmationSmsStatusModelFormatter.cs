/*
 * Converts an SMS status model to and from a MessagePack map keyed by property name. Serialize
 * writes each pre-encoded key raw, then its value. Dates, strings and nullable ints go through
 * resolver formatters, and the retry count and the two flags are written directly. Deserialize
 * matches each incoming key by its length and then its bytes, fills locals, skips unknown keys,
 * and builds the model through its constructor at the end.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no instance state; all key bytes come from static methods.
    /// </summary>
    public sealed class TalvoTorWebModelsConfirmationSmsStatusModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsConfirmationSmsStatusModel>
    {

        /// <summary>
        /// The first byte is a MessagePack string header, 160 plus the key length, so 167 marks a
        /// 7-byte key that Deserialize handles under case 7.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Created() { return new byte[] { 167, 67, 114, 101, 97, 116, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_StatusUpdated() { return new byte[] { 173, 83, 116, 97, 116, 117, 115, 85, 112, 100, 97, 116, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_SendingRetries() { return new byte[] { 174, 83, 101, 110, 100, 105, 110, 103, 82, 101, 116, 114, 105, 101, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Status() { return new byte[] { 166, 83, 116, 97, 116, 117, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_StatusDetails() { return new byte[] { 173, 83, 116, 97, 116, 117, 115, 68, 101, 116, 97, 105, 108, 115 }; }
        /// <summary>
        /// This array and the one below both start with 177, marking 17-byte keys, so Deserialize
        /// tells them apart only by the byte compare under case 17.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_StatusInstruction() { return new byte[] { 177, 83, 116, 97, 116, 117, 115, 73, 110, 115, 116, 114, 117, 99, 116, 105, 111, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_LastTransportType() { return new byte[] { 177, 76, 97, 115, 116, 84, 114, 97, 110, 115, 112, 111, 114, 116, 84, 121, 112, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_LastTransportTypeStr() { return new byte[] { 180, 76, 97, 115, 116, 84, 114, 97, 110, 115, 112, 111, 114, 116, 84, 121, 112, 101, 83, 116, 114 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Resendable() { return new byte[] { 170, 82, 101, 115, 101, 110, 100, 97, 98, 108, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_UntilResendableSeconds() { return new byte[] { 182, 85, 110, 116, 105, 108, 82, 101, 115, 101, 110, 100, 97, 98, 108, 101, 83, 101, 99, 111, 110, 100, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_IsFinalState() { return new byte[] { 172, 73, 115, 70, 105, 110, 97, 108, 83, 116, 97, 116, 101 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsConfirmationSmsStatusModel value, MessagePackSerializerOptions options)
        {
            // A null model becomes a single nil, which Deserialize maps back to null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must match the eleven key/value pairs written below, or a reader will
            // misparse the stream after this map.
            writer.WriteMapHeader(11);
            writer.WriteRaw(GetSpan_Created());
            // How the DateTime is encoded is decided by the resolver's DateTime formatter, and the
            // same formatter must be used when reading back.
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.Created, options);
            writer.WriteRaw(GetSpan_StatusUpdated());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.StatusUpdated, options);
            writer.WriteRaw(GetSpan_SendingRetries());
            // SendingRetries goes straight to the writer as a compact integer and is read back
            // with ReadInt32.
            writer.Write(value.SendingRetries);
            writer.WriteRaw(GetSpan_Status());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Status, options);
            writer.WriteRaw(GetSpan_StatusDetails());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StatusDetails, options);
            writer.WriteRaw(GetSpan_StatusInstruction());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StatusInstruction, options);
            writer.WriteRaw(GetSpan_LastTransportType());
            // The nullable formatter writes nil when there is no value, so a null
            // LastTransportType comes back as null rather than 0.
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.LastTransportType, options);
            writer.WriteRaw(GetSpan_LastTransportTypeStr());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.LastTransportTypeStr, options);
            writer.WriteRaw(GetSpan_Resendable());
            // Flags are written as MessagePack booleans and read back with ReadBoolean.
            writer.Write(value.Resendable);
            writer.WriteRaw(GetSpan_UntilResendableSeconds());
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.UntilResendableSeconds, options);
            writer.WriteRaw(GetSpan_IsFinalState());
            writer.Write(value.IsFinalState);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsConfirmationSmsStatusModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the options' limit; the decrement just before the
            // return undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // Locals start at their defaults, so a missing key leaves a DateTime at
            // DateTime.MinValue, a flag false and a nullable int null.
            var length = reader.ReadMapHeader();
            var __Created__ = default(System.DateTime);
            var __StatusUpdated__ = default(System.DateTime);
            var __SendingRetries__ = default(int);
            var __Status__ = default(string);
            var __StatusDetails__ = default(string);
            var __StatusInstruction__ = default(string);
            var __LastTransportType__ = default(int?);
            var __LastTransportTypeStr__ = default(string);
            var __Resendable__ = default(bool);
            var __UntilResendableSeconds__ = default(int?);
            var __IsFinalState__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                // The key is read as bytes without its header, which is why each compare below
                // uses Slice(1) on the stored array.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 6:
                        if (stringKey.SequenceEqual(GetSpan_Status().Slice(1)))
                        {
                            __Status__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 7:
                        if (stringKey.SequenceEqual(GetSpan_Created().Slice(1)))
                        {
                            __Created__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 10:
                        if (stringKey.SequenceEqual(GetSpan_Resendable().Slice(1)))
                        {
                            __Resendable__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                    case 12:
                        if (stringKey.SequenceEqual(GetSpan_IsFinalState().Slice(1)))
                        {
                            __IsFinalState__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                    // StatusDetails and StatusUpdated both have 13-byte keys, so each is checked
                    // in turn before giving up.
                    case 13:
                        if (stringKey.SequenceEqual(GetSpan_StatusDetails().Slice(1)))
                        {
                            __StatusDetails__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (stringKey.SequenceEqual(GetSpan_StatusUpdated().Slice(1)))
                        {
                            __StatusUpdated__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 14:
                        if (stringKey.SequenceEqual(GetSpan_SendingRetries().Slice(1)))
                        {
                            __SendingRetries__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    // Two 17-byte keys share this case; a third 17-byte key would fall through to
                    // Skip.
                    case 17:
                        if (stringKey.SequenceEqual(GetSpan_StatusInstruction().Slice(1)))
                        {
                            __StatusInstruction__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (stringKey.SequenceEqual(GetSpan_LastTransportType().Slice(1)))
                        {
                            __LastTransportType__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 20:
                        if (stringKey.SequenceEqual(GetSpan_LastTransportTypeStr().Slice(1)))
                        {
                            __LastTransportTypeStr__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 22:
                        if (stringKey.SequenceEqual(GetSpan_UntilResendableSeconds().Slice(1)))
                        {
                            // Reading through the nullable formatter accepts nil as well as an
                            // integer for this field.
                            __UntilResendableSeconds__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // An unknown key's value is skipped so the loop stays aligned on key/value pairs.
                reader.Skip();
            }

            // Argument order must follow the constructor; the two DateTimes and the two nullable
            // ints are same-typed, so swapping them would compile and mix the values.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsConfirmationSmsStatusModel(__Created__, __StatusUpdated__, __SendingRetries__, __Status__, __StatusDetails__, __StatusInstruction__, __LastTransportType__, __LastTransportTypeStr__, __Resendable__, __UntilResendableSeconds__, __IsFinalState__);
            // Undoes the earlier DepthStep.
            reader.Depth--;
            return ____result;
        }
    }
}
