/*
 * Turns the reaction statistics view model into a three-entry MessagePack map and back, holding a
 * count, a flag and a reaction code. All three values are primitives written and read directly on
 * the writer and reader, so no resolver formatters are looked up in either direction. Deserialize
 * reads the entries in any order, routes each key by its length to a single matching case, skips
 * anything else and builds the model from the collected values.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserReactionStatsViewModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorUserReactionStatsViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionStatsViewModel>
    {

        private static System.ReadOnlySpan<byte> GetSpan_Count() => new byte[] { 165, 67, 111, 117, 110, 116 };
        private static System.ReadOnlySpan<byte> GetSpan_IsMine() => new byte[] { 166, 73, 115, 77, 105, 110, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Reaction() => new byte[] { 168, 82, 101, 97, 99, 116, 105, 111, 110 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionStatsViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Header count 3 matches the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Count());
            writer.Write(value.Count);
            writer.WriteRaw(GetSpan_IsMine());
            // Writes a MessagePack boolean, which ReadBoolean expects on the way back. Any other
            // value type under this key makes the read throw.
            writer.Write(value.IsMine);
            writer.WriteRaw(GetSpan_Reaction());
            writer.Write(value.Reaction);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionStatsViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth, which is checked against the security limit. The
            // reader.Depth-- before the return lowers it again.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            // Missing keys yield 0 for the count and the reaction, and false for the flag.
            var __Count__ = default(int);
            var __IsMine__ = default(bool);
            var __Reaction__ = default(int);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Lengths 5, 6 and 8 each map to one known key. Any other length skips its value
                // via FAIL.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 500069396291UL:
                                __Count__ = reader.ReadInt32();
                                continue;
                        }
                    case 6:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 111524887491401UL:
                                __IsMine__ = reader.ReadBoolean();
                                continue;
                        }
                    case 8:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7957695015191405906UL:
                                __Reaction__ = reader.ReadInt32();
                                continue;
                        }
                }
            }

            // The constructor order is count, flag, reaction, which matches the write order here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionStatsViewModel(__Count__, __IsMine__, __Reaction__);
            reader.Depth--;
            return ____result;
        }
    }
}
