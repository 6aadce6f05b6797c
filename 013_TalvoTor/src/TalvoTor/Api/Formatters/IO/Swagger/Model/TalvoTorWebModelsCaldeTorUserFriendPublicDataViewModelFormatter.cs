/*
 * Converts the friend public-data view model to and from a MessagePack map keyed by property-name
 * strings. Serialize writes nil for a null model, or else a four-entry map. Its keys come from the
 * GetSpan_ helpers and its values go through formatters from options.Resolver. Deserialize reads
 * the entries in whatever order they arrive and routes each one first by key length, then by the
 * key value from AutomataKeyGen.GetKey. It passes the collected values to the model's constructor,
 * so both sides must agree on the key bytes and on the nested formatters for UserTypeEnum, string
 * and the icon model.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel>
    {

        /// <summary>
        /// Each helper returns one map key already encoded as a MessagePack string, so Serialize
        /// can copy it with WriteRaw instead of encoding the name on each call. The Deserialize
        /// switch must match the same key bytes.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_UserType() => new byte[] { 168, 85, 115, 101, 114, 84, 121, 112, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Nickname() => new byte[] { 168, 78, 105, 99, 107, 110, 97, 109, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[] { 164, 87, 109, 105, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_Icon() => new byte[] { 164, 73, 99, 111, 110 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count must equal the number of key/value pairs written below. Adding or
            // removing a property without changing this 4 produces a map that readers will
            // misparse.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_UserType());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel.UserTypeEnum>().Serialize(ref writer, value.UserType, options);
            writer.WriteRaw(GetSpan_Nickname());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nickname, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Icon());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>().Serialize(ref writer, value.Icon, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the maximum depth set in
            // the security options. The matching reader.Depth-- runs just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Properties absent from the incoming map keep these defaults: null for the strings
            // and the icon, and the enum's zero value.
            var __UserType__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel.UserTypeEnum);
            var __Nickname__ = default(string);
            var __Wmid__ = default(string);
            var __Icon__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel);

            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan consumes the key, so the reader now sits on its value. Every
                // branch below must either read or skip exactly that value to keep the loop
                // aligned. A key repeated in the input is read again, and the later value wins.
                ReadOnlySpan<byte> stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unknown lengths, and known lengths whose key value matches no case, land
                    // here and their values are skipped. For example, a five-entry map with one
                    // unfamiliar key still yields the four recognised properties.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7308604897168157006UL:
                                __Nickname__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7309475598825780053UL:
                                __UserType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel.UserTypeEnum>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 4:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1852793673UL:
                                __Icon__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>().Deserialize(ref reader, options);
                                continue;
                        }
                }
            }

            // The constructor takes Nickname and Wmid before UserType, which differs from the wire
            // order, so the arguments are passed by position to match it.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel(__Nickname__, __Wmid__, __UserType__, __Icon__);
            reader.Depth--;
            return ____result;
        }
    }
}
