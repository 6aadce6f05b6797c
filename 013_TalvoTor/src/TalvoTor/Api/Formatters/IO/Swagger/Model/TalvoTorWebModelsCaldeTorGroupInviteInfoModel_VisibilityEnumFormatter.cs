/*
 * Keeps the group invite visibility enum as an integer in MessagePack. Serialize casts the value
 * to int, and Deserialize casts the read Int32 back.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorGroupInviteInfoModel_VisibilityEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupInviteInfoModel.VisibilityEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupInviteInfoModel.VisibilityEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupInviteInfoModel.VisibilityEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Undefined numbers pass through unchanged. Nil cannot be represented, because this
            // formatter has no nil branch and ReadInt32 fails on it.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupInviteInfoModel.VisibilityEnum)reader.ReadInt32();
        }
    }
}
