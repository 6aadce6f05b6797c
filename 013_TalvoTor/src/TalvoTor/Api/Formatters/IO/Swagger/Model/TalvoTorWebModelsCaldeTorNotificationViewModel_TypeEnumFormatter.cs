/*
 * Writes the notification view's type enum as a MessagePack integer and recovers it by casting the
 * read Int32 to the enum.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorNotificationViewModel_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.TypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.TypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // There is no check that the number names a member. A nil token cannot be decoded
            // here, because ReadInt32 fails on it.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.TypeEnum)reader.ReadInt32();
        }
    }
}
