/*
 * Converts a feed item data model to and from a MessagePack map with string keys, one entry per
 * model property. Serialize writes a fixed 26-entry map. Each key comes from a pre-encoded byte
 * span written with WriteRaw. Int and bool values are written directly; enums, strings, DateTime,
 * lists and nested view models go through the formatter that the options' resolver supplies.
 * Deserialize reads the map in any key order, routes each key first by byte length and then by
 * AutomataKeyGen values, gathers the values in locals and builds the model through its
 * constructor. Unknown keys are skipped, and nil on either side stands for a null model.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no instance fields; each call works only on its arguments and the static key spans.
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorFeedItemDataModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel>
    {
        /// <summary>
        /// Each GetSpan_ member returns one complete encoded map key, leading header byte included,
        /// so Serialize can copy it straight to the output instead of encoding the name on every
        /// call. Deserialize never reads these spans; it recognizes keys by length and GetKey
        /// constants. Changing a byte sequence here therefore changes the key on the wire without
        /// changing what Deserialize accepts, and the two would no longer round-trip for that
        /// property.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_EditorMode() => new byte[] { 170, 69, 100, 105, 116, 111, 114, 77, 111, 100, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Behalf() => new byte[] { 166, 66, 101, 104, 97, 108, 102 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Grouped() => new byte[] { 167, 71, 114, 111, 117, 112, 101, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Events() => new byte[] { 166, 69, 118, 101, 110, 116, 115 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Message() => new byte[] { 167, 77, 101, 115, 115, 97, 103, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Desc() => new byte[] { 164, 68, 101, 115, 99 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Link() => new byte[] { 164, 76, 105, 110, 107 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Generator() => new byte[] { 169, 71, 101, 110, 101, 114, 97, 116, 111, 114 };

        private static global::System.ReadOnlySpan<byte> GetSpan_DateCreated() => new byte[] { 171, 68, 97, 116, 101, 67, 114, 101, 97, 116, 101, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Edited() => new byte[] { 166, 69, 100, 105, 116, 101, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Pinned() => new byte[] { 166, 80, 105, 110, 110, 101, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_DiscussionClosed() => new byte[] { 176, 68, 105, 115, 99, 117, 115, 115, 105, 111, 110, 67, 108, 111, 115, 101, 100 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Author() => new byte[] { 166, 65, 117, 116, 104, 111, 114 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Share() => new byte[] { 165, 83, 104, 97, 114, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Group() => new byte[] { 165, 71, 114, 111, 117, 112 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Geo() => new byte[] { 163, 71, 101, 111 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Attachments() => new byte[] { 171, 65, 116, 116, 97, 99, 104, 109, 101, 110, 116, 115 };

        private static global::System.ReadOnlySpan<byte> GetSpan_EventType() => new byte[] { 169, 69, 118, 101, 110, 116, 84, 121, 112, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_CanReact() => new byte[] { 168, 67, 97, 110, 82, 101, 97, 99, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_HasPinnedDiscuss() => new byte[] { 176, 72, 97, 115, 80, 105, 110, 110, 101, 100, 68, 105, 115, 99, 117, 115, 115 };

        private static global::System.ReadOnlySpan<byte> GetSpan_ServiceName() => new byte[] { 171, 83, 101, 114, 118, 105, 99, 101, 78, 97, 109, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_ServiceUrl() => new byte[] { 170, 83, 101, 114, 118, 105, 99, 101, 85, 114, 108 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Icons() => new byte[] { 165, 73, 99, 111, 110, 115 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Repost() => new byte[] { 166, 82, 101, 112, 111, 115, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Stats() => new byte[] { 165, 83, 116, 97, 116, 115 };

        /// <summary>
        /// A null model becomes a single nil, which Deserialize turns back into null. Otherwise
        /// every property is written whatever its value, so the output always carries all 26 keys.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Supplies the formatter for every non-primitive property below.
            // GetFormatterWithVerify throws when the resolver has no formatter for the requested
            // type, so each nested view model, list and enum type must be reachable through this
            // resolver.
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver        ;
            // The header count must equal the number of key/value pairs that follow, here 26.
            // Adding or removing a property without updating this number produces a map whose
            // declared size disagrees with its contents.
            writer.WriteMapHeader(26);
            // Each pair is the raw key span immediately followed by its value. The order is fixed
            // here, but Deserialize does not depend on it.
            writer.WriteRaw(GetSpan_EditorMode());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum>(formatterResolver).Serialize(ref writer, value.EditorMode, options);
            writer.WriteRaw(GetSpan_Behalf());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.BehalfEnum>(formatterResolver).Serialize(ref writer, value.Behalf, options);
            writer.WriteRaw(GetSpan_Grouped());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel>(formatterResolver).Serialize(ref writer, value.Grouped, options);
            // Lists are written by the resolver's List formatter, which in turn uses the element
            // type's formatter for each item.
            writer.WriteRaw(GetSpan_Events());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventViewModel>>(formatterResolver).Serialize(ref writer, value.Events, options);
            // Id goes through the writer's own Write overload rather than a resolver formatter,
            // and Deserialize reads it back with ReadInt32. EventType below follows the same
            // pattern, and the bool properties use the bool overload.
            writer.WriteRaw(GetSpan_Id());            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Message());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Message, options);
            writer.WriteRaw(GetSpan_Desc());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Desc, options);
            writer.WriteRaw(GetSpan_Link());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Link, options);
            writer.WriteRaw(GetSpan_Generator());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventGeneratorViewModel>(formatterResolver).Serialize(ref writer, value.Generator, options);
            // The wire form of DateCreated is whatever the resolver's DateTime formatter produces.
            // Deserialize reads it with the same resolver's formatter, so both sides need the same
            // resolver setup to agree.
            writer.WriteRaw(GetSpan_DateCreated());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.DateTime>(formatterResolver).Serialize(ref writer, value.DateCreated, options);
            // Edited, Pinned and DiscussionClosed are written as plain MessagePack booleans and
            // read back with ReadBoolean.
            writer.WriteRaw(GetSpan_Edited());            writer.Write(value.Edited);
            writer.WriteRaw(GetSpan_Pinned());            writer.Write(value.Pinned);
            writer.WriteRaw(GetSpan_DiscussionClosed());            writer.Write(value.DiscussionClosed);
            // Nested view models are written recursively by their own formatters, so each of them
            // appears on the wire as a value nested inside this map.
            writer.WriteRaw(GetSpan_Author());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel>(formatterResolver).Serialize(ref writer, value.Author, options);
            writer.WriteRaw(GetSpan_Share());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel>(formatterResolver).Serialize(ref writer, value.Share, options);
            writer.WriteRaw(GetSpan_Group());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel>(formatterResolver).Serialize(ref writer, value.Group, options);
            writer.WriteRaw(GetSpan_Geo());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGeoViewModel>(formatterResolver).Serialize(ref writer, value.Geo, options);
            writer.WriteRaw(GetSpan_Attachments());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>>(formatterResolver).Serialize(ref writer, value.Attachments, options);
            writer.WriteRaw(GetSpan_EventType());            writer.Write(value.EventType);
            writer.WriteRaw(GetSpan_CanReact());            writer.Write(value.CanReact);
            writer.WriteRaw(GetSpan_HasPinnedDiscuss());            writer.Write(value.HasPinnedDiscuss);
            writer.WriteRaw(GetSpan_ServiceName());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.ServiceName, options);
            writer.WriteRaw(GetSpan_ServiceUrl());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.ServiceUrl, options);
            writer.WriteRaw(GetSpan_Icons());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>>(formatterResolver).Serialize(ref writer, value.Icons, options);
            writer.WriteRaw(GetSpan_Repost());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel>(formatterResolver).Serialize(ref writer, value.Repost, options);
            writer.WriteRaw(GetSpan_Stats());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventStatsViewModel>(formatterResolver).Serialize(ref writer, value.Stats, options);
        }

        /// <summary>
        /// Reverses Serialize. It returns null for nil and otherwise accepts a map of any size and
        /// key order. A key that appears twice keeps its last value. A key that never appears
        /// leaves its local at the type default (null, 0, false, or default DateTime or enum), and
        /// that default is passed to the constructor.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once the nesting limit in the options'
            // security settings is exceeded, which bounds recursion through nested view models.
            // The matching decrement comes just before the return.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The entry count comes from the input, not from the 26 that Serialize writes, so
            // shorter maps and maps with extra keys are both accepted.
            var length = reader.ReadMapHeader();
            // Every local starts at its default so that any key absent from the input still yields
            // a constructor argument.
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum __EditorMode__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.BehalfEnum __Behalf__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.BehalfEnum);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel __Grouped__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventViewModel> __Events__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventViewModel>);
            int __Id__ = default(int);
            string __Message__ = default(string);
            string __Desc__ = default(string);
            string __Link__ = default(string);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventGeneratorViewModel __Generator__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventGeneratorViewModel);
            global::System.DateTime __DateCreated__ = default(global::System.DateTime);
            bool __Edited__ = default(bool);
            bool __Pinned__ = default(bool);
            bool __DiscussionClosed__ = default(bool);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel __Author__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel __Share__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel __Group__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGeoViewModel __Geo__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGeoViewModel);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel> __Attachments__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>);
            int __EventType__ = default(int);
            bool __CanReact__ = default(bool);
            bool __HasPinnedDiscuss__ = default(bool);
            string __ServiceName__ = default(string);
            string __ServiceUrl__ = default(string);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel> __Icons__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel __Repost__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventStatsViewModel __Stats__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventStatsViewModel);

            // Each iteration consumes exactly one key and one value. Matched keys read their value
            // and continue; everything else falls through to reader.Skip. This keeps the reader
            // positioned on the next key.
            for (int i = 0; i < length; i++)
            {
                // The key is taken as raw bytes, and all matching below works on those bytes
                // rather than on a decoded string.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                ulong ____hash;
                // Keys are dispatched first by byte length and then by the integers that
                // AutomataKeyGen.GetKey packs from the key bytes. Each constant corresponds to one
                // property name written by Serialize, so renaming a property needs new constants
                // here as well as a new span.
                switch (stringKey.Length)
                {
                    // Keys of up to 8 bytes fit in a single GetKey value, so one comparison
                    // identifies them completely.
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            // Reads the integer that Serialize wrote with writer.Write.
                            __Id__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7300423UL)
                        {
                            // The resolver's formatter consumes the whole nested value, so after
                            // continue the loop is positioned at the next key.
                            __Geo__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGeoViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 4:
                        // The first GetKey result is kept in ____hash so that several keys of the
                        // same length can be tested without recomputing it.
                        ____hash = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        if (____hash == 1668506948UL)
                        {
                            __Desc__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 1802398028UL)
                        {
                            __Link__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 5:
                        ____hash = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        if (____hash == 435710683219UL)
                        {
                            __Share__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 483006575175UL)
                        {
                            __Group__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 495774032713UL)
                        {
                            __Icons__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 495873782867UL)
                        {
                            __Stats__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventStatsViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 6:
                        ____hash = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        if (____hash == 112615676732738UL)
                        {
                            __Behalf__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.BehalfEnum>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 126943905543749UL)
                        {
                            __Events__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventViewModel>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 110386807204176UL)
                        {
                            // ReadBoolean expects a MessagePack boolean here, matching the bool
                            // written by Serialize.
                            __Pinned__ = reader.ReadBoolean();
                            continue;
                        }
                        if (____hash == 110386907538501UL)
                        {
                            __Edited__ = reader.ReadBoolean();
                            continue;
                        }
                        if (____hash == 125822819398977UL)
                        {
                            __Author__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 128039139698002UL)
                        {
                            __Repost__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 7:
                        ____hash = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        if (____hash == 28259031352046151UL)
                        {
                            __Grouped__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 28542640894207309UL)
                        {
                            __Message__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 8386654018896552259UL)
                        {
                            __CanReact__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                    case 9:
                        ____hash = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // GetKey takes the span by ref and advances past the bytes it packed. For
                        // a 9-byte key the first call covers all but the last byte, and
                        // stringKey[0] then checks that single remaining byte.
                        if (____hash == 8031151179464336711UL && stringKey[0] == 114)
                        {
                            __Generator__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventGeneratorViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 8104601863475000901UL && stringKey[0] == 101)
                        {
                            __EventType__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 10:
                        ____hash = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // For keys longer than 8 bytes, both the first GetKey value and a second
                        // GetKey over the remaining bytes must match. Because && short-circuits,
                        // the second call runs only after the first value has matched.
                        if (____hash == 6153433770481575251UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 27762UL)
                        {
                            __ServiceUrl__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 8020192334436721733UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25956UL)
                        {
                            __EditorMode__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 11:
                        ____hash = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        if (____hash == 5649030612216079699UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6647137UL)
                        {
                            __ServiceName__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 7018141228117287236UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6579572UL)
                        {
                            __DateCreated__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.DateTime>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        if (____hash == 7308612546338255937UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7566446UL)
                        {
                            __Attachments__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 16:
                        ____hash = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        // A 16-byte key splits into two full chunks, so two GetKey values identify
                        // it completely.
                        if (____hash == 7308900643869253960UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 8319122006681928804UL)
                        {
                            __HasPinnedDiscuss__ = reader.ReadBoolean();
                            continue;
                        }
                        if (____hash == 7598543944321034564UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7234315298835492463UL)
                        {
                            __DiscussionClosed__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                }

                // Reached when the key length has no case or no constant matches. Skip discards
                // the value, including any nested structure, so unknown keys do not break the
                // read.
                reader.Skip();
            }

            // The arguments follow the model constructor's parameter order, which differs from the
            // wire order in Serialize. Reordering them would hand values to the wrong parameters,
            // and for neighbours of the same type, such as the strings or the bools, the compiler
            // would not report it.
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel(__Grouped__, __Events__, __Id__, __Message__, __EditorMode__, __Desc__, __Link__, __Generator__, __DateCreated__, __Edited__, __Pinned__, __DiscussionClosed__, __Author__, __Share__, __Group__, __Geo__, __Attachments__, __Behalf__, __EventType__, __CanReact__, __HasPinnedDiscuss__, __ServiceName__, __ServiceUrl__, __Icons__, __Repost__, __Stats__);
            // Undoes the DepthStep increment so that values read after this one see the parent's
            // depth.
            reader.Depth--;
            return ____result;
        }
    }
}
