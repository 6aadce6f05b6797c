/*
 * Reads and writes the user date-seen view model as a three-entry MessagePack map of a date and
 * two strings. Serialize passes each field to a resolver formatter. Deserialize matches keys by
 * length and packed key integer and skips anything unknown. A nil token maps to a null model in
 * both directions.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorUserDateSeenViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserDateSeenViewModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_DateSeen() { return new byte[9] { 168, 68, 97, 116, 101, 83, 101, 101, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_NickName() { return new byte[9] { 168, 78, 105, 99, 107, 78, 97, 109, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserDateSeenViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Three pairs follow, DateSeen, Wmid and NickName, and the header count must match
            // them.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_DateSeen());
            // DateSeen is a non-nullable DateTime, so a value is always written, and its encoding
            // is whatever the resolver's DateTime formatter produces.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.DateSeen, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_NickName());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.NickName, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserDateSeenViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If the DateSeen key is absent, the result carries default(DateTime) rather than
            // null.
            var __DateSeen__ = default(global::System.DateTime);
            var __Wmid__ = default(global::System.String);
            var __NickName__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 8:
                        {
                            // NickName and DateSeen both have length 8, so one packed key is
                            // computed and compared against two constants, the first selecting
                            // NickName and the second DateSeen.
                            var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (key == 7308604759729203534UL)
                            {
                                __NickName__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            }

                            if (key == 7954875725678666052UL)
                            {
                                __DateSeen__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                                continue;
                            }
                        }

                        break;
                    case 4:
                        // Wmid is the only 4-byte key, so a single comparison decides it.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1684630871UL)
                        {
                            __Wmid__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // An unknown key, or a matching length with different contents, has its value
                // skipped so the loop stays on key boundaries.
                reader.Skip();
            }

            // The constructor takes DateSeen, Wmid and NickName in the same order they are
            // written.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserDateSeenViewModel(__DateSeen__, __Wmid__, __NickName__);
            reader.Depth--;
            return ____result;
        }
    }
}
