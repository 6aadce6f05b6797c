/*
 * Reads and writes the user public-data view model as a MessagePack map with four string keys,
 * using the same layout as the friend public-data formatter. Serialize emits nil, or a map whose
 * values come from resolver formatters for the nested enum, the strings and the icon model.
 * Deserialize accepts entries in any order, matches keys first by byte length and then by their
 * GetKey value, and builds the model through its constructor. The enum type is the one nested in
 * this model, so its formatter is resolved separately from the friend model's.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserPublicDataViewModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorUserPublicDataViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>
    {

        /// <summary>
        /// Pre-encoded key bytes that WriteRaw writes verbatim. Changing one here without changing
        /// the matching case value in Deserialize makes round-tripped data lose that property.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_UserType() => new byte[] { 168, 85, 115, 101, 114, 84, 121, 112, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Nickname() => new byte[] { 168, 78, 105, 99, 107, 110, 97, 109, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[] { 164, 87, 109, 105, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_Icon() => new byte[] { 164, 73, 99, 111, 110 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Must stay equal to the number of WriteRaw/value pairs that follow.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_UserType());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel.UserTypeEnum>().Serialize(ref writer, value.UserType, options);
            writer.WriteRaw(GetSpan_Nickname());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nickname, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Icon());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>().Serialize(ref writer, value.Icon, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil in place of the map yields a null model. No depth step is taken on this path,
            // so no decrement is needed either.
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The entry count drives the loop, so a zero-length map builds a model entirely from
            // the defaults below.
            var length = reader.ReadMapHeader();
            var __UserType__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel.UserTypeEnum);
            var __Nickname__ = default(string);
            var __Wmid__ = default(string);
            var __Icon__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        // Within one length, GetKey turns the key bytes into a number that
                        // identifies the property. When no case matches, control jumps to FAIL and
                        // the value is skipped.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7308604897168157006UL:
                                __Nickname__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7309475598825780053UL:
                                __UserType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel.UserTypeEnum>().Deserialize(ref reader, options);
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

            // Arguments follow the constructor's order (Nickname, Wmid, UserType, Icon), not the
            // write order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel(__Nickname__, __Wmid__, __UserType__, __Icon__);
            // Undoes the DepthStep above, so sibling values at this level are checked against the
            // same depth limit.
            reader.Depth--;
            return ____result;
        }
    }
}
