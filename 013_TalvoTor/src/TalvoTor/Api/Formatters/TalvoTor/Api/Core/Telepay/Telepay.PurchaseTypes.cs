/*
 * Writes a PurchaseTypes enum as its int value and reads it back by casting the result of
 * ReadInt32. ContractorFormatter reaches this encoding when the resolver supplies this formatter,
 * and undefined numbers pass through unchanged.
 */
namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    using global::MessagePack;
    using global::TalvoTor.Api.Core.Telepay;

    public sealed class PurchaseTypesFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.PurchaseTypes>
    {
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.PurchaseTypes value, global::MessagePack.MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::TalvoTor.Api.Core.Telepay.PurchaseTypes Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            return (global::TalvoTor.Api.Core.Telepay.PurchaseTypes)reader.ReadInt32();
        }
    }
}
