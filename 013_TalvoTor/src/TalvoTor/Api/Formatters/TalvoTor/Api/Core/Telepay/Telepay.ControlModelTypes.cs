/*
 * Writes a ControlModelTypes enum as its int value and reads it back by casting the result of
 * ReadInt32. The value is not checked against the enum's defined members, so any int survives the
 * round trip unchanged.
 */
namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    using global::MessagePack;
    using global::TalvoTor.Api.Core.Telepay;

    public sealed class ControlModelTypesFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.ControlModelTypes>
    {
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.ControlModelTypes value, global::MessagePack.MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::TalvoTor.Api.Core.Telepay.ControlModelTypes Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // An int that names no member still produces a ControlModelTypes value, and callers
            // receive the raw number.
            return (global::TalvoTor.Api.Core.Telepay.ControlModelTypes)reader.ReadInt32();
        }
    }
}
