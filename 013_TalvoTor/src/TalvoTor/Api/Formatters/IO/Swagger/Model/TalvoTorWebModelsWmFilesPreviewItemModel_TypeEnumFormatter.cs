/*
 * Converts the file preview item's type enum to and from its integer value, so MessagePack data
 * carries only numbers.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmFilesPreviewItemModel_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel.TypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel.TypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Unknown numbers are returned as type values without a check. A nil token cannot be
            // read, because ReadInt32 fails on it.
            return (global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel.TypeEnum)reader.ReadInt32();
        }
    }
}
