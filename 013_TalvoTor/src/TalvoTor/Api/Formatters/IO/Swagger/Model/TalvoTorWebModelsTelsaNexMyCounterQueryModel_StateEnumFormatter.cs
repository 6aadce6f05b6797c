/*
 * Turns the "my counter" query's state enum into a MessagePack integer and back. The member
 * numbers are the stored format.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexMyCounterQueryModel_StateEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel.StateEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel.StateEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel.StateEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // The cast accepts any Int32, including numbers with no named member. Nil data makes
            // ReadInt32 fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel.StateEnum)reader.ReadInt32();
        }
    }
}
