/*
 * Serializes the friend view's user type enum as its numeric value and reads it back by casting an
 * Int32. Nothing is stored as text.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorFriendViewModel_UserTypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFriendViewModel.UserTypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFriendViewModel.UserTypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFriendViewModel.UserTypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A number with no matching member still yields an enum value. A non-integer token
            // makes ReadInt32 fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFriendViewModel.UserTypeEnum)reader.ReadInt32();
        }
    }
}
