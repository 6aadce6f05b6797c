/*
 * Encodes the grouped feed view's type enum as a MessagePack integer and decodes it by casting the
 * integer back, with no name mapping in between.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Renumbering a member changes how previously stored data decodes. Out-of-range
            // numbers are passed through as they are.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum)reader.ReadInt32();
        }
    }
}
