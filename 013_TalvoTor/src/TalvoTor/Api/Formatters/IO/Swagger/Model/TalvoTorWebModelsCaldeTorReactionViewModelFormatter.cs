/*
 * Converts a reaction view model, made of an integer count and a list of reaction-stats models, to
 * and from a two-entry MessagePack map. Serialize writes raw key bytes, the count directly and the
 * list through the resolver. Deserialize matches keys by length and then by content, skips unknown
 * keys and builds the model through its constructor; a null model travels as nil.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorReactionViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel>
    {
        /// <summary>
        /// Each span is written verbatim as a map key, header byte included. The Reactions span is
        /// reused in Deserialize with that byte sliced off.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Count() => new byte[6] { 165, 67, 111, 117, 110, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Reactions() => new byte[10] { 169, 82, 101, 97, 99, 116, 105, 111, 110, 115 };

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count 2 must equal the number of pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_Reactions());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionStatsViewModel>>().Serialize(ref writer, value.Reactions, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The depth is raised and checked against the options' security limit, then lowered
            // after the model is built.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Count__ = default(int);
            var __Reactions__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionStatsViewModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The two keys differ in length, so the length alone picks the candidate. The
                // five-byte key is confirmed with one packed value and the nine-byte key byte by
                // byte.
                switch (stringKey.Length)
                {
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 500069396291UL)
                        {
                            __Count__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 9:
                        // Nine bytes exceed one eight-byte GetKey pack, so the key is compared
                        // against the write-side span minus its header byte.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Reactions().Slice(1)))
                        {
                            __Reactions__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionStatsViewModel>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // The value of an unrecognised key is skipped so that the next key is read from
                // the right place.
                reader.Skip();
            }

            // A missing Count key gives 0, and a missing Reactions key gives a null list.
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel __result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionViewModel(__Count__, __Reactions__);
            reader.Depth--;
            return __result;
        }
    }
}
