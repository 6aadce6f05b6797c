/*
 * Writes the public user data view's user type enum as its number and reads it back by casting an
 * Int32 from MessagePack.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorUserPublicDataViewModel_UserTypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel.UserTypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel.UserTypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel.UserTypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Numbers outside the defined members are not rejected. Renumbering members changes
            // how previously stored data decodes.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel.UserTypeEnum)reader.ReadInt32();
        }
    }
}
