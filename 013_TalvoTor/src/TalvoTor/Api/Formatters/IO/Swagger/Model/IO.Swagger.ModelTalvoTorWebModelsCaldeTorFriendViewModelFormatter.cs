/*
 * Converts a friend view model to and from a twelve-entry MessagePack map keyed by field name.
 * Serialize writes every field. Enums, nullable values, strings and nested view models go to
 * formatters from the options' resolver, while the two plain ints are written directly.
 * Deserialize reads keys in any order and narrows them by length. It tells equal-length keys apart
 * by a computed key, using two successive key chunks for twelve-byte names, and skips any entry it
 * cannot match. Once the map is consumed, it passes the collected values to a constructor whose
 * parameter order differs from the wire order.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;

    public sealed class TalvoTorWebModelsCaldeTorFriendViewModelFormatter : MessagePack.Formatters.IMessagePackFormatter<TalvoTorWebModelsCaldeTorFriendViewModel>
    {

        /// <summary>
        /// Each span is a header byte followed by the key text. WriteRaw copies the spans as they
        /// are, and Deserialize compares the longer ones with the first byte sliced off.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_UserType() { return new byte[] {168, 85, 115, 101, 114, 84, 121, 112, 101}; }
        private static ReadOnlySpan<byte> GetSpan_AttestatCode() { return new byte[] {172, 65, 116, 116, 101, 115, 116, 97, 116, 67, 111, 100, 101}; }
        private static ReadOnlySpan<byte> GetSpan_Bl() { return new byte[] {162, 66, 108}; }
        private static ReadOnlySpan<byte> GetSpan_Tl() { return new byte[] {162, 84, 108}; }
        private static ReadOnlySpan<byte> GetSpan_Attestat() { return new byte[] {168, 65, 116, 116, 101, 115, 116, 97, 116}; }
        private static ReadOnlySpan<byte> GetSpan_OnLine() { return new byte[] {166, 79, 110, 76, 105, 110, 101}; }
        private static ReadOnlySpan<byte> GetSpan_LastLoginDate() { return new byte[] {173, 76, 97, 115, 116, 76, 111, 103, 105, 110, 68, 97, 116, 101}; }
        private static ReadOnlySpan<byte> GetSpan_LastOnlineDate() { return new byte[] {174, 76, 97, 115, 116, 79, 110, 108, 105, 110, 101, 68, 97, 116, 101}; }
        private static ReadOnlySpan<byte> GetSpan_Transactions() { return new byte[] {172, 84, 114, 97, 110, 115, 97, 99, 116, 105, 111, 110, 115}; }
        private static ReadOnlySpan<byte> GetSpan_Nickname() { return new byte[] {168, 78, 105, 99, 107, 110, 97, 109, 101}; }
        private static ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[] {164, 87, 109, 105, 100}; }
        private static ReadOnlySpan<byte> GetSpan_Icon() { return new byte[] {164, 73, 99, 111, 110}; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsCaldeTorFriendViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Twelve must stay equal to the number of key/value pairs written below.
            writer.WriteMapHeader(12);
            writer.WriteRaw(GetSpan_UserType());
            // The enum goes through the resolver, so its encoding is whatever the resolver's enum
            // formatter chooses. Deserialize must use a matching resolver to read it back.
            formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsCaldeTorFriendViewModel.UserTypeEnum>().Serialize(ref writer, value.UserType, options);

            writer.WriteRaw(GetSpan_AttestatCode());
            // Nullable ints and dates use the resolver's nullable formatters, which write nil when
            // the value is absent.
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.AttestatCode, options);

            writer.WriteRaw(GetSpan_Bl());
            // Bl and Tl are plain ints and are written directly with the writer's compact integer
            // encoding.
            writer.Write(value.Bl);

            writer.WriteRaw(GetSpan_Tl());
            writer.Write(value.Tl);

            writer.WriteRaw(GetSpan_Attestat());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Attestat, options);

            writer.WriteRaw(GetSpan_OnLine());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.OnLine, options);

            writer.WriteRaw(GetSpan_LastLoginDate());
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.LastLoginDate, options);

            writer.WriteRaw(GetSpan_LastOnlineDate());
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.LastOnlineDate, options);

            writer.WriteRaw(GetSpan_Transactions());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsViewModel>().Serialize(ref writer, value.Transactions, options);

            writer.WriteRaw(GetSpan_Nickname());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nickname, options);

            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);

            writer.WriteRaw(GetSpan_Icon());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>().Serialize(ref writer, value.Icon, options);

        }

        public TalvoTorWebModelsCaldeTorFriendViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth under the options' limit, and the Depth decrement before
            // returning restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Every local starts at its default. A key absent from the map therefore leaves a null
            // string, a null date, a null nested model or 0, and the model is built with that
            // value.
            var __UserType__ = default(TalvoTorWebModelsCaldeTorFriendViewModel.UserTypeEnum);
            var __AttestatCode__ = default(int?);
            var __Bl__ = default(int);
            var __Tl__ = default(int);
            var __Attestat__ = default(string);
            var __OnLine__ = default(string);
            var __LastLoginDate__ = default(DateTime?);
            var __LastOnlineDate__ = default(DateTime?);
            var __Transactions__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsViewModel);
            var __Nickname__ = default(string);
            var __Wmid__ = default(string);
            var __Icon__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // Several fields share a key length: three at eight bytes, two at twelve, two at
                // two and two at four. Those cases switch on the computed key to pick the field,
                // while lengths 13, 14 and 6 each have one candidate.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        // An eight-byte key fits into one GetKey value, so one comparison
                        // identifies which of the three eight-byte fields it is. Any other value
                        // is skipped.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7308604897168157006UL:
                                __Nickname__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7309475598825780053UL:
                                __UserType__ = formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsCaldeTorFriendViewModel.UserTypeEnum>().Deserialize(ref reader, options);
                                continue;
                            case 8386112020112766017UL:
                                __Attestat__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 13:
                        // The thirteen- and fourteen-byte date keys are each the only key of their
                        // length. They are compared byte for byte against the stored span without
                        // its header byte.
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_LastLoginDate().Slice(1))) { goto FAIL; }

                        __LastLoginDate__ = formatterResolver.GetFormatterWithVerify<DateTime?>().Deserialize(ref reader, options);
                        continue;
                    case 14:
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_LastOnlineDate().Slice(1))) { goto FAIL; }

                        __LastOnlineDate__ = formatterResolver.GetFormatterWithVerify<DateTime?>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        // For twelve-byte keys, the first GetKey call consumes the first eight
                        // bytes and advances the span, and the nested check then compares the
                        // remaining four. The first-chunk value tested for AttestatCode is the
                        // same constant that identifies Attestat in the eight-byte case. Switching
                        // on length first is what keeps the two fields apart.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8386112020112766017UL:
                                // A twelve-byte key whose first eight bytes match but whose last
                                // four differ goes to FAIL, and its value is skipped.
                                if (AutomataKeyGen.GetKey(ref stringKey) != 1701080899UL) { goto FAIL; }

                                __AttestatCode__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                                continue;
                            case 8386654079495008852UL:
                                if (AutomataKeyGen.GetKey(ref stringKey) != 1936617321UL) { goto FAIL; }

                                __Transactions__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsViewModel>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 2:
                        // Bl and Tl have two-byte keys that differ only in their computed value.
                        // Both are read with ReadInt32, which throws if the stored value is
                        // outside the int range.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 27714UL:
                                __Bl__ = reader.ReadInt32();
                                continue;
                            case 27732UL:
                                __Tl__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 6:
                        // The six-byte key has a single candidate, so one integer comparison
                        // confirms it before the string is read.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 111524887424591UL) { goto FAIL; }

                        __OnLine__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1852793673UL:
                                __Icon__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                }
            }

            // The constructor expects AttestatCode first and UserType and Icon near the end,
            // unlike the wire order. A new field must be placed to match the constructor's
            // parameters, not the serialized order.
            var ____result = new TalvoTorWebModelsCaldeTorFriendViewModel(__AttestatCode__, __Bl__, __Tl__, __Attestat__, __OnLine__, __LastLoginDate__, __LastOnlineDate__, __Transactions__, __Nickname__, __Wmid__, __UserType__, __Icon__);
            reader.Depth--;
            return ____result;
        }
    }
}
