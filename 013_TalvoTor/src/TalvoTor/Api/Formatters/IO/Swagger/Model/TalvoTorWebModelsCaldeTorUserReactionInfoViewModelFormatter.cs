/*
 * Converts the user reaction-info view model to and from a two-entry MessagePack map holding a
 * string name and an integer reaction. The name goes through the resolver's string formatter,
 * while the reaction is written and read directly as an integer, so both sides must keep that
 * pairing. Deserialize takes the entries in any order, skips unknown keys and passes what it found
 * to the model's constructor.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserReactionInfoViewModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorUserReactionInfoViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>
    {

        private static System.ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Reaction() => new byte[] { 168, 82, 101, 97, 99, 116, 105, 111, 110 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionInfoViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Two pairs follow; this count and the writes below must change together.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Reaction());
            // Written with the writer's integer overload, which picks the smallest MessagePack
            // integer form. ReadInt32 on the read side accepts any of those forms that fits in an
            // int.
            writer.Write(value.Reaction);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionInfoViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);
            // A missing reaction key leaves 0, and a missing name leaves null.
            var __Reaction__ = default(int);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // Each length case here holds a single known key. A four-byte key other than
                    // the name, or an eight-byte key other than the reaction, falls through to
                    // FAIL.
                    case 4:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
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

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionInfoViewModel(__Name__, __Reaction__);
            reader.Depth--;
            return ____result;
        }
    }
}
