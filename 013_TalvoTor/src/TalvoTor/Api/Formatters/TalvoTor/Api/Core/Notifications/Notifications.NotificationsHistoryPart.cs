/*
 * Converts a NotificationsHistoryPart to and from a MessagePack map keyed by property name, so the
 * reader does not depend on the order in which keys were written. Serialize always writes a
 * three-entry map, copying each key from a pre-encoded span and handing the Items dictionary to
 * whatever formatter the options' resolver supplies for Dictionary<long,
 * TalvoTorWebModelsNotificationsNotificationModel>. Deserialize walks every entry of the incoming
 * map, assigns the three keys it recognises, and skips the value of any other key. Keys absent
 * from the input leave the freshly constructed object's defaults in place.
 */
namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Notifications
{
    using global::IO.Swagger.Model;
    using global::MessagePack;
    using global::System;
    using global::TalvoTor.Api.Core.Notifications;

    public sealed class NotificationsHistoryPartFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Notifications.NotificationsHistoryPart>
    {
        /// <summary>
        /// Each span holds a key already in its encoded wire form, so Serialize can copy it with
        /// WriteRaw instead of encoding the property name on every call.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Items() => new byte[6] { 165, 73, 116, 101, 109, 115 };
        private static global::System.ReadOnlySpan<byte> GetSpan_MaxId() => new byte[6] { 165, 77, 97, 120, 73, 100 };
        private static global::System.ReadOnlySpan<byte> GetSpan_MinId() => new byte[6] { 165, 77, 105, 110, 73, 100 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::TalvoTor.Api.Core.Notifications.NotificationsHistoryPart value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null object is written as MessagePack nil, which TryReadNil in Deserialize turns
            // back into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count 3 must equal the number of key/value pairs written below. The reader
            // trusts this header, so a mismatch would make it treat a value as the next key.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Items());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<long, global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationModel>>(formatterResolver).Serialize(ref writer, value.Items, options);
            writer.WriteRaw(GetSpan_MaxId());
            // MaxId and MinId go through the writer's integer Write directly, and Deserialize
            // reads them back with ReadInt64.
            writer.Write(value.MaxId);
            writer.WriteRaw(GetSpan_MinId());
            writer.Write(value.MinId);
        }

        public global::TalvoTor.Api.Core.Notifications.NotificationsHistoryPart Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts one nesting level against the security limit in the options before
            // any nested value is read. The reader.Depth-- at the end of the method undoes it on a
            // normal return.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int num = reader.ReadMapHeader();
            global::TalvoTor.Api.Core.Notifications.NotificationsHistoryPart result = new global::TalvoTor.Api.Core.Notifications.NotificationsHistoryPart();
            for (int i = 0; i < num; i++)
            {
                global::System.ReadOnlySpan<byte> stringSpan = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // All three keys are five bytes long, so a key of any other length goes straight
                // to Skip. Within that length, GetKey reduces the bytes to a number that is
                // compared with one constant per property, so the match is byte-exact and
                // case-sensitive.
                if (stringSpan.Length == 5)
                {
                    switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan))
                    {
                        // Duplicate keys are not rejected: a later entry with the same key
                        // overwrites the value assigned earlier.
                        case 430728702285uL:
                            result.MinId = reader.ReadInt64();
                            continue;
                        case 430729355597uL:
                            result.MaxId = reader.ReadInt64();
                            continue;
                        case 495756604489uL:
                            result.Items = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<long, global::IO.Swagger.Model.TalvoTorWebModelsNotificationsNotificationModel>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                    }
                }

                // This is reached for every unrecognised key. Skip consumes its value, whatever
                // its type or nesting, so the reader lines up on the next key.
                reader.Skip();
            }

            reader.Depth--;
            return result;
        }
    }
}
