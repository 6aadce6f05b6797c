/*
 * Serializes the user reaction view model as a four-entry MessagePack map of two strings, an
 * integer reaction and a date, and reads it back. The strings and the date go through formatters
 * from options.Resolver, while the reaction uses the writer and reader directly. On the read side
 * keys can arrive in any order: each is dispatched by length and then by its GetKey value, unknown
 * keys are skipped, and the values reach the model through its constructor.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserReactionViewModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorUserReactionViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionViewModel>
    {

        private static System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[] { 164, 87, 109, 105, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_Nickname() => new byte[] { 168, 78, 105, 99, 107, 110, 97, 109, 101 };
        private static System.ReadOnlySpan<byte> GetSpan_Reaction() => new byte[] { 168, 82, 101, 97, 99, 116, 105, 111, 110 };
        private static System.ReadOnlySpan<byte> GetSpan_Date() => new byte[] { 164, 68, 97, 116, 101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Four pairs follow; keep this count in step with them.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Nickname());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nickname, options);
            writer.WriteRaw(GetSpan_Reaction());
            writer.Write(value.Reaction);
            writer.WriteRaw(GetSpan_Date());
            // The DateTime formatter comes from the resolver, so its wire form depends on the
            // resolver configured in options. Deserialize must use the same resolver to read the
            // value back.
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Date, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Wmid__ = default(string);
            var __Nickname__ = default(string);
            var __Reaction__ = default(int);
            // Missing keys leave null strings, a reaction of 0 and default(DateTime).
            var __Date__ = default(DateTime);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // Two four-byte keys share this branch and are told apart only by their GetKey
                    // values.
                    case 4:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1702125892UL:
                                __Date__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                        }
                    // Two eight-byte keys share this branch. The nickname is read through the
                    // string formatter and the reaction is read directly as an int.
                    case 8:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7308604897168157006UL:
                                __Nickname__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7957695015191405906UL:
                                __Reaction__ = reader.ReadInt32();
                                continue;
                        }
                }
            }

            // Arguments follow the constructor's order, which here matches the write order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionViewModel(__Wmid__, __Nickname__, __Reaction__, __Date__);
            reader.Depth--;
            return ____result;
        }
    }
}
