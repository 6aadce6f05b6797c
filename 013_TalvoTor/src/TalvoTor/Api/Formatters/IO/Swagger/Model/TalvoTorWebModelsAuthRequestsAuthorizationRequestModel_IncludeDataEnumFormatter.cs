/*
 * Writes an IncludeDataEnum as a plain MessagePack integer and reads it back the same way. The
 * wire therefore carries the member's numeric value, not its name, and Serialize and Deserialize
 * must keep using the same integer form.
 */
using MessagePack;
using MessagePack.Formatters;
using System.Buffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsAuthRequestsAuthorizationRequestModel_IncludeDataEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel.IncludeDataEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel.IncludeDataEnum value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Because the member is written by its number, renumbering enum members changes what
            // existing payloads decode to.
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel.IncludeDataEnum Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            return (global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel.IncludeDataEnum)reader.ReadInt32();
        }
    }

}
