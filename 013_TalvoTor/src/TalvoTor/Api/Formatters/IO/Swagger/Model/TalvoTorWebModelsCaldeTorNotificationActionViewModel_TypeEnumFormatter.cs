/*
 * Encodes the notification action type enum as its integer value and decodes it by casting the
 * integer read from MessagePack.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorNotificationActionViewModel_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationActionViewModel.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationActionViewModel.TypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationActionViewModel.TypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Unknown numbers are returned as enum values without a check. A token that is not an
            // integer makes ReadInt32 fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationActionViewModel.TypeEnum)reader.ReadInt32();
        }
    }
}
