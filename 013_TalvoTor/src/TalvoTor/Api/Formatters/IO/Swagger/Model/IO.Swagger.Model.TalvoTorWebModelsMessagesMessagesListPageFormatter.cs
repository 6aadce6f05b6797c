/*
 * Converts a page of messages to and from a four-entry MessagePack map: the message list, an int
 * total and two DateTime bounds. The list goes to the formatter the options' resolver supplies for
 * a List of message models, so each element is encoded by whatever that resolver provides. The
 * dates also go through the resolver, while the total is written as a plain int. On read, key
 * order does not matter, unknown keys are skipped, and absent keys leave a null list, a zero total
 * or default dates.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMessagesMessagesListPageFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessagesListPage>
    {
                /// <summary>
                /// Key spans include their header byte so WriteRaw can emit them as finished map
                /// keys.
                /// </summary>
                private static System.ReadOnlySpan<byte> GetSpan_Data() { return new byte[]{164, 68, 97, 116, 97}; }

                private static System.ReadOnlySpan<byte> GetSpan_Total() { return new byte[]{165, 84, 111, 116, 97, 108}; }

                private static System.ReadOnlySpan<byte> GetSpan_From() { return new byte[]{164, 70, 114, 111, 109}; }

                private static System.ReadOnlySpan<byte> GetSpan_To() { return new byte[]{162, 84, 111}; }

                public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessagesListPage value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;

            // Four pairs follow, so the header says 4; the count and the writes must change
            // together.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Data());
            // A null list is passed to the list formatter as is; how it is encoded is up to that
            // formatter.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>>().Serialize(ref writer, value.Data, options);
            writer.WriteRaw(GetSpan_Total());
            writer.Write(value.Total);
            writer.WriteRaw(GetSpan_From());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.From, options);
            writer.WriteRaw(GetSpan_To());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.To, options);
            
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessagesListPage Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth tracking matters here because the list nests one map per message inside this
            // map; DepthStep counts this level against the configured limit.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Starting values are type defaults, so a page missing its Data key is built with a
            // null list rather than an empty one.
            var __Data__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>);
            var __Total__ = default(int);
            var __From__ = default(DateTime);
            var __To__ = default(DateTime);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // Data and From both have 4-byte keys, so one GetKey result chooses between
                    // them; any other 4-byte key goes to FAIL.
                    case 4:
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1635017028UL: 
                                __Data__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>>().Deserialize(ref reader, options);
                                break;
                            case 1836020294UL: 
                                __From__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                break;
                        }

                        continue;
                    case 5:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 465491488596UL) { goto FAIL; }

                        // ReadInt32 matches the int written by Serialize for the total.
                        __Total__ = reader.ReadInt32();
                        continue;
                    // The 2-byte case has a single candidate, so the GetKey check only confirms
                    // the key before the DateTime is read.
                    case 2:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28500UL) { goto FAIL; }

                        __To__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                        continue;

                }
            }

            // Arguments are positional and must follow the constructor's parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessagesListPage(__Data__, __Total__, __From__, __To__);
            reader.Depth--;
            return ____result;
        }
    }

}
