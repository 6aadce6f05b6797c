/*
 * Serializes the counter query's state enum as a MessagePack integer, with a cast back to the enum
 * on reading.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexCounterQueryModel_StateEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel.StateEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel.StateEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel.StateEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // No member check is made, so any Int32 becomes a state value. A non-integer token
            // makes the read fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel.StateEnum)reader.ReadInt32();
        }
    }
}
