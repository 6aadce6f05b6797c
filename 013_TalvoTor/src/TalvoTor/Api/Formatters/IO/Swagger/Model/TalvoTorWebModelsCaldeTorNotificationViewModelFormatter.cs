/*
 * Converts a notification view model to and from a MessagePack map with fourteen string-keyed
 * entries. Serialize writes a fixed map header, then each key as raw bytes followed by its value.
 * The integer and the two booleans are written directly; enums, strings, the nullable date, the
 * nested models and the action list go through formatters from the options' resolver. Deserialize
 * reads the entries in any order into locals that start at their defaults, matches each key first
 * by byte length and then by content, and builds the model through its constructor once every
 * entry has been read. A null model travels as nil in both directions.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorNotificationViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel>
    {
        /// <summary>
        /// WriteRaw copies each span verbatim as a map key, so each span must hold the complete
        /// encoded key, including the string header byte ahead of the key text. Deserialize
        /// compares the 17- and 20-byte keys against these same spans with that first byte sliced
        /// off.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() => new byte[5] { 164, 84, 121, 112, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Reaction() => new byte[9] { 168, 82, 101, 97, 99, 116, 105, 111, 110 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_TypeStr() => new byte[8] { 167, 84, 121, 112, 101, 83, 116 ,114 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Text() => new byte[5] { 164, 84, 101, 120, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_DateCreated() => new byte[12] { 171, 68, 97, 116, 101, 67, 114, 101, 97, 116, 101, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_User() => new byte[5] { 164, 85, 115, 101, 114 };

        private static global::System.ReadOnlySpan<byte> GetSpan_RecommendedByUser() => new byte[18] { 177, 82, 101, 99, 111, 109, 109, 101, 110, 100, 101, 100, 66, 121, 85, 115, 101, 114 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Group() => new byte[6] { 165, 71, 114, 111, 117, 112 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Entity() => new byte[7] { 166, 69, 110, 116, 105, 116, 121 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Reacted() => new byte[8] { 167, 82, 101, 97, 99, 116, 101, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_MarkReactedAfterRead() => new byte[21] { 180, 77, 97, 114, 107, 82, 101, 97, 99, 116, 101, 100, 65, 102, 116, 101, 114, 82, 101, 97, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_ReactionStr() => new byte[12] { 171, 82, 101, 97, 99, 116, 105, 111, 110, 83, 116, 114 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Actions() => new byte[8] { 167, 65, 99, 116, 105, 111, 110, 115 };

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as a single nil instead of a map, and Deserialize turns that
            // back into null through TryReadNil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver is fetched once and reused for every formatter lookup below.
            var formatterResolver = options.Resolver;
            // The count 14 must equal the number of key/value pairs written below. If a field is
            // added or removed without changing it, a reader consumes the wrong number of entries
            // and misreads whatever follows this map.
            writer.WriteMapHeader(14);
            // Each entry is a raw key followed immediately by its value. The order here need not
            // match Deserialize, which accepts keys in any order.
            writer.WriteRaw(GetSpan_Type());
            // GetFormatterWithVerify throws when the resolver has no formatter for the requested
            // type, so every type used here must be available from the resolver passed in through
            // options.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Reaction());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum>().Serialize(ref writer, value.Reaction, options);
            writer.WriteRaw(GetSpan_Id());
            // The int and the two bools go straight to the writer, which picks their compact
            // MessagePack encoding without a resolver lookup.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_TypeStr());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.TypeStr, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_DateCreated());
            // DateCreated is nullable, so it goes through the resolver's Nullable<DateTime>
            // formatter, which writes nil when there is no value.
            formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Serialize(ref writer, value.DateCreated, options);
            writer.WriteRaw(GetSpan_User());
            // User and RecommendedByUser share one nested model type and therefore one formatter,
            // but each is written as its own entry.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>().Serialize(ref writer, value.User, options);
            writer.WriteRaw(GetSpan_RecommendedByUser());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>().Serialize(ref writer, value.RecommendedByUser, options);
            writer.WriteRaw(GetSpan_Group());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel>().Serialize(ref writer, value.Group, options);
            writer.WriteRaw(GetSpan_Entity());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationEntityViewModel>().Serialize(ref writer, value.Entity, options);
            writer.WriteRaw(GetSpan_Reacted());
            writer.Write(value.Reacted);
            writer.WriteRaw(GetSpan_MarkReactedAfterRead());
            writer.Write(value.MarkReactedAfterRead);
            writer.WriteRaw(GetSpan_ReactionStr());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReactionStr, options);
            writer.WriteRaw(GetSpan_Actions());
            // The action list is handed whole to the resolver's List formatter, which writes the
            // list and each item in turn.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationActionViewModel>>().Serialize(ref writer, value.Actions, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil where the map should be yields a null model, matching what Serialize writes
            // for null.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the options' security
            // limit is exceeded. This bounds recursion through the nested models below; the
            // matching decrement comes just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The entry count comes from the stream, not from the 14 that Serialize writes. Maps
            // with fewer, extra or repeated keys are therefore all read to the end.
            var length = reader.ReadMapHeader();
            // Every local starts at its default, so a field whose key never appears ends up as 0,
            // false, null or the enum's default value in the built model.
            var __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.TypeEnum);
            var __Reaction__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum);
            var __Id__ = default(int);
            var __TypeStr__ = default(string);
            var __Text__ = default(string);
            var __DateCreated__ = default(global::System.Nullable<global::System.DateTime>);
            var __User__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel);
            var __RecommendedByUser__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel);
            var __Group__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel);
            var __Entity__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationEntityViewModel);
            var __Reacted__ = default(bool);
            var __MarkReactedAfterRead__ = default(bool);
            var __ReactionStr__ = default(string);
            var __Actions__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationActionViewModel>);

            // For each entry the loop reads the key, branches on its length, reads the value into
            // the matching local and moves on. A key that appears twice overwrites the earlier
            // value.
            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan returns the key's UTF-8 bytes without creating a string, so they
                // can be compared as packed numbers or byte sequences.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length first means each value test below only runs against keys
                // with the same byte count. A length with no case falls through to Skip.
                switch (stringKey.Length)
                {
                    case 2:
                        // GetKey takes the span by ref, packs up to eight of its bytes into a
                        // ulong and advances the span past them. A key of eight bytes or fewer is
                        // therefore matched with one number comparison.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            // ReadInt32 accepts any MessagePack integer that fits in an int and
                            // throws otherwise.
                            __Id__ = reader.ReadInt32();
                            // continue bypasses the Skip at the bottom of the loop. That matters
                            // because this value has already been read; letting it reach Skip
                            // would discard the next key instead.
                            continue;
                        }

                        // For an unmatched key, break leaves the length switch so that Skip
                        // discards its value and keeps the reader aligned on the next key.
                        break;
                    case 4:
                        // Keys of the same length are told apart by their packed value in a nested
                        // switch.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701869908UL:
                                __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.TypeEnum>().Deserialize(ref reader, options);
                                continue;
                            case 1954047316UL:
                                __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1919251285UL:
                                __User__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 483006575175UL)
                        {
                            __Group__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 133540892405317UL)
                        {
                            __Entity__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationEntityViewModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28259048229004626UL:
                                // ReadBoolean throws if the stored value is not a boolean.
                                __Reacted__ = reader.ReadBoolean();
                                continue;
                            case 32216048877992276UL:
                                __TypeStr__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 32491047111385921UL:
                                __Actions__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationActionViewModel>>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7957695015191405906UL)
                        {
                            __Reaction__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 11:
                        // For an eleven-byte key, the first GetKey consumes eight bytes and
                        // selects a candidate. A second GetKey on the same, now shorter span then
                        // reads the remaining three bytes to confirm the whole key.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7018141228117287236UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6579572UL)
                                {
                                    __DateCreated__ = formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Deserialize(ref reader, options);
                                    continue;
                                }

                                // When the tail does not match, this break leaves only the inner
                                // switch. The outer break that follows then sends the entry to
                                // Skip.
                                break;
                            case 7957695015191405906UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7500883UL)
                                {
                                    __ReactionStr__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                        }

                        break;
                    case 17:
                        // These longer keys are compared byte for byte against the same span
                        // Serialize writes, minus its header byte. The bytes that are written and
                        // the bytes that are accepted thus come from one definition.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_RecommendedByUser().Slice(1)))
                        {
                            __RecommendedByUser__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 20:
                        // The same byte-by-byte comparison is used for the twenty-byte key.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_MarkReactedAfterRead().Slice(1)))
                        {
                            __MarkReactedAfterRead__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                }

                // Skip reads past the whole value of an unrecognised key, including any nested map
                // or array, so unknown fields are ignored and the loop stays on entry boundaries.
                reader.Skip();
            }

            // The constructor takes the fields in its own parameter order, which differs from the
            // write order. A new field needs a local, a key branch, a Serialize entry, a raised
            // map count and an argument here.
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel __result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel(__Id__, __Type__, __TypeStr__, __Text__, __DateCreated__, __User__, __RecommendedByUser__, __Group__, __Entity__, __Reacted__, __MarkReactedAfterRead__, __Reaction__, __ReactionStr__, __Actions__);
            // This undoes the DepthStep increment, so the caller continues at the depth it had
            // before this nested model.
            reader.Depth--;
            return __result;
        }
    }
}
