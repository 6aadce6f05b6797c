/*
 * Encodes the user type enum of the friend public data view as an integer in MessagePack and
 * decodes it by casting the integer back.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel_UserTypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel.UserTypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel.UserTypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel.UserTypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Any Int32 yields a user type, defined member or not. A nil or non-integer token
            // makes ReadInt32 fail, because this formatter has no nil branch.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel.UserTypeEnum)reader.ReadInt32();
        }
    }
}
