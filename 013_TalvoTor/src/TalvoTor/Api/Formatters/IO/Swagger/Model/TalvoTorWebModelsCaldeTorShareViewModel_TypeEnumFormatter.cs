/*
 * Converts the share view's type enum to and from its numeric value, so the stored form is an
 * integer, not a name.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorShareViewModel_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel.TypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel.TypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // The read integer is cast without any check, so an undefined number passes through
            // unchanged.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel.TypeEnum)reader.ReadInt32();
        }
    }
}
