/*
 * Stores a ConfirmationMethodsEnum in MessagePack as its integer value and rebuilds it from that
 * integer, so both directions must stay on the same numeric encoding.
 */
using MessagePack;
using MessagePack.Formatters;
using System.Buffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCoAppCoAppAuthDetailsModel_ConfirmationMethodsEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel.ConfirmationMethodsEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel.ConfirmationMethodsEnum value, global::MessagePack.MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel.ConfirmationMethodsEnum Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // ReadInt32 throws when the next value is not an integer that fits in 32 bits. Any
            // integer that does fit is cast without a check that it names a defined member, so
            // unknown numbers come back unchanged.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel.ConfirmationMethodsEnum)reader.ReadInt32();
        }
    }

}
