/*
 * Converts a login result of seven fields to and from a MessagePack map; the fields are an
 * identifier, confirmation flag, context id, methods, reason, token and refresh token. Serialize
 * always writes all seven keys in a fixed order, writing the boolean directly and delegating the
 * other values to formatters from the options' resolver. Deserialize reads the keys in any order,
 * chooses a match by key length and then by bytes, skips anything unrecognised, and then calls the
 * model's constructor. The constructor takes its arguments in a different order from the
 * serialized key order, so a change to either must be made carefully.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// MessagePack formatter of Swagger.Model.TalvoTorWebModelsLoginLoginResult
    /// </summary>
    public sealed class TalvoTorWebModelsLoginLoginResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult>
    {
        /// <summary>
        /// Each array is a one-byte prefix plus the key's bytes. Serialize writes the array whole
        /// as the map key, and Deserialize compares against Slice(1). For example, the 20-byte
        /// ConfirmationMethods array gives a 19-byte key, which is why that key is matched under
        /// case 19.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_ConfirmationMethods() { return new byte[20] { 179, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 77, 101, 116, 104, 111, 100, 115 }; }
        private static ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_ConfirmationRequired() { return new byte[21] { 180, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 82, 101, 113, 117, 105, 114, 101, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_ConfirmationCtxId() { return new byte[18] { 177, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 67, 116, 120, 73, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_ConfirmationReason() { return new byte[19] { 178, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 82, 101, 97, 115, 111, 110 }; }
        private static ReadOnlySpan<byte> GetSpan_Token() { return new byte[6] { 165, 84, 111, 107, 101, 110 }; }
        private static ReadOnlySpan<byte> GetSpan_RefreshToken() { return new byte[13] { 172, 82, 101, 102, 114, 101, 115, 104, 84, 111, 107, 101, 110 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The header count of 7 must equal the number of key/value pairs written below.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_ConfirmationMethods());
            // The enum goes through the resolver's formatter, so that formatter decides whether it
            // is written as a name or a number.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult.ConfirmationMethodsEnum>().Serialize(ref writer, value.ConfirmationMethods, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_ConfirmationRequired());
            // The boolean is written directly, without a resolver lookup.
            writer.Write(value.ConfirmationRequired);
            writer.WriteRaw(GetSpan_ConfirmationCtxId());
            // The Guid is also written through the resolver, so it uses whatever representation
            // that formatter chooses.
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.ConfirmationCtxId, options);
            writer.WriteRaw(GetSpan_ConfirmationReason());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ConfirmationReason, options);
            writer.WriteRaw(GetSpan_Token());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Token, options);
            writer.WriteRaw(GetSpan_RefreshToken());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.RefreshToken, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This raises the reader's depth and throws past the configured maximum; reader.Depth
            // is lowered again just before the result is returned.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Each local starts at its type's default and keeps that value if its key never
            // appears: the enum gets its zero value, the Guid gets Guid.Empty, and the strings
            // stay null.
            global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult.ConfirmationMethodsEnum __ConfirmationMethods__ = default(global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult.ConfirmationMethodsEnum);
            string __Wmid__ = default(string);
            // The flag is nullable so that a missing key can be told apart from false until the
            // final ?? turns it into false.
            bool? __ConfirmationRequired__ = default(bool?);
            global::System.Guid __ConfirmationCtxId__ = default(global::System.Guid);
            string __ConfirmationReason__ = default(string);
            string __Token__ = default(string);
            string __RefreshToken__ = default(string);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each case groups the keys of one length; for example, a 17-byte key can only be
                // ConfirmationCtxId, so a single byte comparison decides it.
                switch (stringKey.Length)
                {
                    case 4:
                        // The 4- and 5-byte keys are matched by comparing GetKey's packed unsigned
                        // integer with a constant, instead of calling SequenceEqual.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1684630871uL)
                        {
                            __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 474147942228uL)
                        {
                            __Token__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_RefreshToken().Slice(1)))
                        {
                            __RefreshToken__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // No key is matched at lengths 13 to 16, so these cases break straight to the
                    // skip below, as any unlisted length does.
                    case 13:
                        break;
                    case 14:
                        break;
                    case 15:
                        break;
                    case 16:
                        break;
                    case 17:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ConfirmationCtxId().Slice(1)))
                        {
                            __ConfirmationCtxId__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 18:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ConfirmationReason().Slice(1)))
                        {
                            __ConfirmationReason__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 19:
                        // The 19-byte key is ConfirmationMethods and the 20-byte key is
                        // ConfirmationRequired, because each array's length includes its prefix
                        // byte.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ConfirmationMethods().Slice(1)))
                        {
                            __ConfirmationMethods__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult.ConfirmationMethodsEnum>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 20:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ConfirmationRequired().Slice(1)))
                        {
                            // ReadBoolean reads the value directly and throws if the value is not
                            // a boolean.
                            __ConfirmationRequired__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                }

                // The value of an unknown key is skipped so that the next iteration starts on a
                // key.
                reader.Skip();
            }

            // A missing ConfirmationRequired becomes false through the ?? default; the other
            // locals are passed as they are, and a repeated key keeps its last value.
            global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult ____result = new global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginResult(__Wmid__, (__ConfirmationRequired__ ?? default(bool)), __ConfirmationCtxId__, __ConfirmationMethods__, __ConfirmationReason__, __Token__, __RefreshToken__);
            reader.Depth--;
            return ____result;
        }
    }
}
