/*
 * Converts the group view's group type enum to and from its integer value, so MessagePack data
 * carries only the member numbers.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorGroupViewModel_GroupTypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.GroupTypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.GroupTypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.GroupTypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Any Int32 becomes a group type, defined member or not. Renumbering members changes
            // how previously stored data is read.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.GroupTypeEnum)reader.ReadInt32();
        }
    }
}
