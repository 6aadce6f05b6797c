/*
 * Converts a pinned-discussion view model to and from a three-entry MessagePack map: a nested
 * discussion model, a nullable date and a nested user model, each written and read through the
 * options' resolver. Serialize writes raw key bytes followed by each value. Deserialize reads the
 * entries in any order, matches keys by length and content, skips unknown keys and builds the
 * model through its constructor. A null model travels as nil.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorPinnedDiscussViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel>
    {
        /// <summary>
        /// Each span is written verbatim as a map key, so its first byte is the string header ahead
        /// of the key text. The PinByUser span is also reused in Deserialize with that byte sliced
        /// off.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Discuss() => new byte[8] { 167, 68, 105, 115, 99, 117, 115, 115 };

        private static global::System.ReadOnlySpan<byte> GetSpan_PinDate() => new byte[8] { 167, 80, 105, 110, 68, 97, 116, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_PinByUser() => new byte[10] { 169, 80, 105, 110, 66, 121, 85, 115, 101, 114 };

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // This count must match the three pairs written below, or a reader consumes the wrong
            // number of entries.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Discuss());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel>().Serialize(ref writer, value.Discuss, options);
            writer.WriteRaw(GetSpan_PinDate());
            formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Serialize(ref writer, value.PinDate, options);
            writer.WriteRaw(GetSpan_PinByUser());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>().Serialize(ref writer, value.PinByUser, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The depth is raised and checked against the options' security limit before the
            // nested models are read, and it is lowered again once the model is built.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The count is read from the stream. Keys that never appear leave their fields null in
            // the result.
            var length = reader.ReadMapHeader();
            var __Discuss__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel);
            var __PinDate__ = default(global::System.Nullable<global::System.DateTime>);
            var __PinByUser__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 7:
                        // Both seven-byte keys fit within one packed GetKey value, so a single
                        // switch tells them apart.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28556933756512592UL:
                                __PinDate__ = formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Deserialize(ref reader, options);
                                continue;
                            case 32496570338601284UL:
                                __Discuss__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    case 9:
                        // Nine bytes exceed one packed ulong, so this key is compared byte for
                        // byte with the write-side span minus its header byte.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PinByUser().Slice(1)))
                        {
                            __PinByUser__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Unmatched keys, including a nine-byte key that differs, have their value skipped
                // so that the next key is read from the right place.
                reader.Skip();
            }

            // An entry that was absent, or that was written as nil, reaches the constructor as
            // null.
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel __result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPinnedDiscussViewModel(__Discuss__, __PinDate__, __PinByUser__);
            reader.Depth--;
            return __result;
        }
    }
}
