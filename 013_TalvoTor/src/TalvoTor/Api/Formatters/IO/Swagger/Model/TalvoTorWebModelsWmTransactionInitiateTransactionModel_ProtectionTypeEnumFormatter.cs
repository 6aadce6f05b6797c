/*
 * Stores the protection type enum of the transaction initiation model as a MessagePack integer and
 * reads it back by casting an Int32 to the enum.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmTransactionInitiateTransactionModel_ProtectionTypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Any Int32 becomes a protection type, defined member or not. Renumbering members
            // changes how previously stored data decodes, and a non-integer token makes ReadInt32
            // fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum)reader.ReadInt32();
        }
    }
}
