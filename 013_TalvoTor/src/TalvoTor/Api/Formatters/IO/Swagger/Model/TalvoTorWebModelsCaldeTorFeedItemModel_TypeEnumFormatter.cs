/*
 * Maps the feed item type enum to and from its integer value in MessagePack, using one write call
 * and one read call.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorFeedItemModel_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // The cast accepts any Int32 without checking it against the defined members. A nil
            // token makes the read fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum)reader.ReadInt32();
        }
    }
}
