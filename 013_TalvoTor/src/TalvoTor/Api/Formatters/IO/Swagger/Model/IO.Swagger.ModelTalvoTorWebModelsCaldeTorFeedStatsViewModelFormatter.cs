/*
 * Maps a feed stats view model to a seven-entry MessagePack map keyed by field name, and reads it
 * back. Integer and boolean fields go straight through the writer and reader. The reactions entry
 * is handed to the formatter the options' resolver supplies. Deserialize accepts entries in any
 * order and selects the target field first by key length. It then confirms the key with a computed
 * value for short names or a byte comparison for longer ones. The model is constructed only after
 * the whole map has been read.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;

    public sealed class TalvoTorWebModelsCaldeTorFeedStatsViewModelFormatter : MessagePack.Formatters.IMessagePackFormatter<TalvoTorWebModelsCaldeTorFeedStatsViewModel>
    {

        /// <summary>
        /// Each span holds a header byte followed by the key text. Deserialize drops that first
        /// byte with Slice(1) so it can compare against the bare key it has read.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_EventId() { return new byte[] {167, 69, 118, 101, 110, 116, 73, 100}; }
        private static ReadOnlySpan<byte> GetSpan_IsNew() { return new byte[] {165, 73, 115, 78, 101, 119}; }
        private static ReadOnlySpan<byte> GetSpan_Pinned() { return new byte[] {166, 80, 105, 110, 110, 101, 100}; }
        private static ReadOnlySpan<byte> GetSpan_DiscussCount() { return new byte[] {172, 68, 105, 115, 99, 117, 115, 115, 67, 111, 117, 110, 116}; }
        private static ReadOnlySpan<byte> GetSpan_DiscussUnreadedCount() { return new byte[] {180, 68, 105, 115, 99, 117, 115, 115, 85, 110, 114, 101, 97, 100, 101, 100, 67, 111, 117, 110, 116}; }
        private static ReadOnlySpan<byte> GetSpan_ViewsCount() { return new byte[] {170, 86, 105, 101, 119, 115, 67, 111, 117, 110, 116}; }
        private static ReadOnlySpan<byte> GetSpan_Reactions() { return new byte[] {169, 82, 101, 97, 99, 116, 105, 111, 110, 115}; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsCaldeTorFeedStatsViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Seven matches the seven key/value pairs written below, so the two must change
            // together.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_EventId());
            // Writing an int picks the shortest MessagePack integer encoding for its value, so
            // small counts take a single byte.
            writer.Write(value.EventId);

            writer.WriteRaw(GetSpan_IsNew());
            writer.Write(value.IsNew);

            writer.WriteRaw(GetSpan_Pinned());
            writer.Write(value.Pinned);

            writer.WriteRaw(GetSpan_DiscussCount());
            writer.Write(value.DiscussCount);

            writer.WriteRaw(GetSpan_DiscussUnreadedCount());
            writer.Write(value.DiscussUnreadedCount);

            writer.WriteRaw(GetSpan_ViewsCount());
            writer.Write(value.ViewsCount);

            writer.WriteRaw(GetSpan_Reactions());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel>().Serialize(ref writer, value.Reactions, options);

        }

        public TalvoTorWebModelsCaldeTorFeedStatsViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth and checks it against the configured limit. The Depth
            // decrement near the end undoes this.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            var __EventId__ = default(int);
            var __IsNew__ = default(bool);
            var __Pinned__ = default(bool);
            var __DiscussCount__ = default(int);
            var __DiscussUnreadedCount__ = default(int);
            var __ViewsCount__ = default(int);
            var __Reactions__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel);

            // Each iteration consumes one key and its value. When the header reports zero entries,
            // the loop never runs and every field keeps its default, such as false for IsNew and
            // null for Reactions.
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // Every key length here is distinct, so the length alone selects the single
                // candidate field and one comparison confirms it. A key of the right length but
                // with different bytes is skipped like an unknown key.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // Keys of up to eight bytes fit into one value from AutomataKeyGen.GetKey,
                        // so a single integer comparison replaces a byte-by-byte check.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 28228262088242757UL) { goto FAIL; }

                        // ReadInt32 throws if the stored integer does not fit in an int.
                        __EventId__ = reader.ReadInt32();
                        continue;
                    case 5:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 512800748361UL) { goto FAIL; }

                        __IsNew__ = reader.ReadBoolean();
                        continue;
                    case 6:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 110386807204176UL) { goto FAIL; }

                        __Pinned__ = reader.ReadBoolean();
                        continue;
                    case 12:
                        // Keys this long do not fit into one GetKey value. They are compared in
                        // full against the stored span minus its header byte.
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DiscussCount().Slice(1))) { goto FAIL; }

                        __DiscussCount__ = reader.ReadInt32();
                        continue;
                    case 20:
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DiscussUnreadedCount().Slice(1))) { goto FAIL; }

                        __DiscussUnreadedCount__ = reader.ReadInt32();
                        continue;
                    case 10:
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ViewsCount().Slice(1))) { goto FAIL; }

                        __ViewsCount__ = reader.ReadInt32();
                        continue;
                    case 9:
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Reactions().Slice(1))) { goto FAIL; }

                        __Reactions__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The arguments follow the constructor's parameter order, which here matches the order
            // in which the fields were written.
            var ____result = new TalvoTorWebModelsCaldeTorFeedStatsViewModel(__EventId__, __IsNew__, __Pinned__, __DiscussCount__, __DiscussUnreadedCount__, __ViewsCount__, __Reactions__);
            reader.Depth--;
            return ____result;
        }
    }
}
