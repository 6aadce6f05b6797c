/*
 * Turns the group view's visibility enum into a MessagePack integer and back. The numeric member
 * values form the stored format.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorGroupViewModel_VisibilityEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.VisibilityEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.VisibilityEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.VisibilityEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Every Int32 maps to a visibility value, including numbers with no named member. A
            // nil token makes the read fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.VisibilityEnum)reader.ReadInt32();
        }
    }
}
