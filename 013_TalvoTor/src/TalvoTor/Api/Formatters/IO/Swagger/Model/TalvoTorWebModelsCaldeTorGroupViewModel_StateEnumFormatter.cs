/*
 * Stores the group state enum as its number in MessagePack, with one integer write and one Int32
 * read cast back to the enum.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorGroupViewModel_StateEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.StateEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.StateEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.StateEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // No range check is made. An integer outside the defined members still becomes a state
            // value.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.StateEnum)reader.ReadInt32();
        }
    }
}
