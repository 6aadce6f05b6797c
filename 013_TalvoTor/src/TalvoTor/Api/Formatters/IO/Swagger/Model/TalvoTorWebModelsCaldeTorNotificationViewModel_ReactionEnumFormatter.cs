/*
 * Maps the notification view's reaction enum to its integer value in MessagePack, with a matching
 * cast on the way back.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorNotificationViewModel_ReactionEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // An Int32 that matches no defined member still decodes to an enum value. Renumbering
            // members changes how previously stored data decodes.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum)reader.ReadInt32();
        }
    }
}
