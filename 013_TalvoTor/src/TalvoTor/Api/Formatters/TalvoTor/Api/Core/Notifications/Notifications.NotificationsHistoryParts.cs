/*
 * Converts a NotificationsHistoryParts to and from a one-entry MessagePack map whose single
 * property, Parts, is a list of NotificationsHistoryPart. The list is written and read through the
 * List formatter that the options' resolver returns, and that formatter handles each element with
 * the element formatter the resolver picks. Deserialize assigns Parts when it finds the key and
 * skips the value of any other key.
 */
namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Notifications
{
    using global::MessagePack;
    using global::System;
    using global::TalvoTor.Api.Core.Notifications;

    public sealed class NotificationsHistoryPartsFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Notifications.NotificationsHistoryParts>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Parts() => new byte[6] { 165, 80, 97, 114, 116, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::TalvoTor.Api.Core.Notifications.NotificationsHistoryParts value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // There is one entry for the single Parts key. The key is written even when Parts is
            // null, and how null is encoded is left to the list formatter.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Parts());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::TalvoTor.Api.Core.Notifications.NotificationsHistoryPart>>(formatterResolver).Serialize(ref writer, value.Parts, options);
        }

        public global::TalvoTor.Api.Core.Notifications.NotificationsHistoryParts Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This adds one depth level against the security limit before the nested list is read;
            // the Depth decrement before the return balances it.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int num = reader.ReadMapHeader();
            global::TalvoTor.Api.Core.Notifications.NotificationsHistoryParts result = new global::TalvoTor.Api.Core.Notifications.NotificationsHistoryParts();
            for (int i = 0; i < num; i++)
            {
                global::System.ReadOnlySpan<byte> stringSpan = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only a five-byte key can be Parts. The GetKey comparison is byte-exact, so a key
                // with different casing or length is skipped rather than assigned.
                if (stringSpan.Length == 5)
                {
                    switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan))
                    {
                        case 495874892112uL:
                            result.Parts = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::TalvoTor.Api.Core.Notifications.NotificationsHistoryPart>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                    }
                }

                // Skip consumes the value of an unrecognised key so that the next iteration starts
                // on a key.
                reader.Skip();
            }

            // Undoes the DepthStep taken on entry so that the enclosing reader's depth stays
            // balanced.
            reader.Depth--;
            return result;
        }
    }
}
