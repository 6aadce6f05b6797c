/*
 * Converts a commission TypeEnum to a MessagePack integer and back, with the cast to int on the
 * write side mirrored by ReadInt32 on the read side.
 */
using MessagePack;
using MessagePack.Formatters;
using System.Buffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsComissionsComission_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission.TypeEnum value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Only the number is written, so reordering or renumbering the enum's members changes
            // how stored data is read.
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission.TypeEnum Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            return (global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission.TypeEnum)reader.ReadInt32();
        }
    }

}
