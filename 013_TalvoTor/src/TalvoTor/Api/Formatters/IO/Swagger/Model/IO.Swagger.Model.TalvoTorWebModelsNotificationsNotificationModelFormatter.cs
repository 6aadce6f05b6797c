/*
 * Converts a notification record with eight fields (a long id, a DateTime, two bools and four
 * strings) to and from a MessagePack map keyed by field name. Serialize writes all eight entries
 * in a fixed order, passing strings and the date to the resolver's formatters and writing the long
 * and bools directly. Deserialize accepts any key order and dispatches by key length and then key
 * content. It skips unknown keys and builds the model once at the end, so missing keys arrive as
 * type defaults. A nil value stays null in both directions.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsNotificationsNotificationModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationModel>
    {
                /// <summary>
                /// Key spans keep their header byte for WriteRaw. The 13-byte one is also compared,
                /// minus that byte, against incoming keys.
                /// </summary>
                private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[]{162, 73, 100}; }

                private static System.ReadOnlySpan<byte> GetSpan_Created() { return new byte[]{167, 67, 114, 101, 97, 116, 101, 100}; }

                private static System.ReadOnlySpan<byte> GetSpan_IsNew() { return new byte[]{165, 73, 115, 78, 101, 119}; }

                private static System.ReadOnlySpan<byte> GetSpan_Sender() { return new byte[]{166, 83, 101, 110, 100, 101, 114}; }

                private static System.ReadOnlySpan<byte> GetSpan_Text() { return new byte[]{164, 84, 101, 120, 116}; }

                private static System.ReadOnlySpan<byte> GetSpan_Subject() { return new byte[]{167, 83, 117, 98, 106, 101, 99, 116}; }

                private static System.ReadOnlySpan<byte> GetSpan_Code() { return new byte[]{164, 67, 111, 100, 101}; }

                private static System.ReadOnlySpan<byte> GetSpan_CanSendToSite() { return new byte[]{173, 67, 97, 110, 83, 101, 110, 100, 84, 111, 83, 105, 116, 101}; }

                public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;

            // The count of 8 must match the eight pairs below, and it changes with them.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_Id());
            // The long id and the two bools use the writer's primitive overloads, with no resolver
            // lookup.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Created());
            // The DateTime's encoding is decided by the formatter the options' resolver returns,
            // not by this class.
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Created, options);
            writer.WriteRaw(GetSpan_IsNew());
            writer.Write(value.IsNew);
            writer.WriteRaw(GetSpan_Sender());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Sender, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_Subject());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Subject, options);
            writer.WriteRaw(GetSpan_Code());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Code, options);
            writer.WriteRaw(GetSpan_CanSendToSite());
            writer.Write(value.CanSendToSite);
            
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map against the configured nesting limit and is balanced by
            // the decrement before returning.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Locals start at type defaults, so a missing key yields 0, default(DateTime), false
            // or null, and a repeated key keeps its later value.
            var __Id__ = default(long);
            var __Created__ = default(DateTime);
            var __IsNew__ = default(bool);
            var __Sender__ = default(string);
            var __Text__ = default(string);
            var __Subject__ = default(string);
            var __Code__ = default(string);
            var __CanSendToSite__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Unmatched keys reach FAIL, which skips their value so the reader stays
                    // aligned on the next key.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = reader.ReadInt64();
                        continue;
                    case 7:
                        // Created and Subject both have 7-byte keys, so one GetKey result picks
                        // between them.
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 28259048195715651UL: 
                                __Created__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                break;
                            case 32760384526120275UL: 
                                __Subject__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                        }

                        continue;
                    case 5:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 512800748361UL) { goto FAIL; }

                        __IsNew__ = reader.ReadBoolean();
                        continue;
                    case 6:
                        // Sender is the only 6-byte key, so the check just confirms it before the
                        // string is read.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 125779802219859UL) { goto FAIL; }

                        __Sender__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        // Code and Text share the 4-byte length and are told apart by the GetKey
                        // value.
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1701080899UL: 
                                __Code__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 1954047316UL: 
                                __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                        }

                        continue;
                    case 13:
                        // The 13-byte key is matched by comparing bytes against the stored span
                        // without its header byte, rather than through GetKey.
                        if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CanSendToSite().Slice(1))) { goto FAIL; }

                        __CanSendToSite__ = reader.ReadBoolean();
                        continue;

                }
            }

            // Arguments are positional, so the order here must match the model constructor. The
            // four strings could be swapped with no compile error.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationModel(__Id__, __Created__, __IsNew__, __Sender__, __Text__, __Subject__, __Code__, __CanSendToSite__);
            reader.Depth--;
            return ____result;
        }
    }

}
