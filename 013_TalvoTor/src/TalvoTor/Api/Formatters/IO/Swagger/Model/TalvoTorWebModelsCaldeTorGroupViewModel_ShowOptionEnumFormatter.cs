/*
 * Writes the group show option enum as a MessagePack integer and reads it back by casting the
 * integer, without translating names.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorGroupViewModel_ShowOptionEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.ShowOptionEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.ShowOptionEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.ShowOptionEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // The cast does not check the defined members, so unknown numbers survive decoding. A
            // nil or non-integer token makes ReadInt32 fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorGroupViewModel.ShowOptionEnum)reader.ReadInt32();
        }
    }
}
