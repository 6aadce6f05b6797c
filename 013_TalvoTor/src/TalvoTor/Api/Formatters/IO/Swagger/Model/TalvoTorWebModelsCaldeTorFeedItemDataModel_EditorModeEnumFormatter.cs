/*
 * Stores the editor mode enum as its plain integer value in MessagePack, so the stored data
 * depends on the members' numbers, not their names.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorFeedItemDataModel_EditorModeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Any Int32 read becomes an enum value, defined member or not. A nil or non-integer
            // token makes ReadInt32 fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum)reader.ReadInt32();
        }
    }
}
