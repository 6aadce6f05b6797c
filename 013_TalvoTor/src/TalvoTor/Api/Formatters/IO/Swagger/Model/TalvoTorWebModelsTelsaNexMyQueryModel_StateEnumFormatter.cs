/*
 * Keeps the "my query" state enum as an integer in MessagePack, using one int write and one Int32
 * read cast.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexMyQueryModel_StateEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // An integer that matches no state member still decodes. A non-integer token makes
            // ReadInt32 fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum)reader.ReadInt32();
        }
    }
}
