/*
 * Writes a confirmation-initiate TypeEnum as its integer value and reads it back with a matching
 * ReadInt32, so the enum's numbering is the whole wire contract.
 */
using MessagePack;
using MessagePack.Formatters;
using System.Buffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsConfirmationConfirmationInitiateRequest_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest.TypeEnum value, global::MessagePack.MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest.TypeEnum Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // The cast accepts any Int32, including numbers with no matching member, and passes
            // them on to the caller as they are.
            return (global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest.TypeEnum)reader.ReadInt32();
        }
    }

}
