/*
 * Serializes the first-reaction enum of the notification entity view as an integer, and
 * deserializes by casting an Int32 back, so MessagePack data holds member numbers only.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel_ReactionEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel.ReactionEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel.ReactionEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel.ReactionEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // The cast accepts any Int32, so a reaction number with no defined member still
            // decodes. Nil or non-integer data makes ReadInt32 fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel.ReactionEnum)reader.ReadInt32();
        }
    }
}
