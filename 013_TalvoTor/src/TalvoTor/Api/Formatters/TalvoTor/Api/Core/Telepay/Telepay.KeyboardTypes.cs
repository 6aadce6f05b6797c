/*
 * Writes a KeyboardTypes enum as its int value and reads it back by casting the result of
 * ReadInt32. No check against the defined members is made, so an undefined number comes back as an
 * enum value holding that number.
 */
namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    using global::MessagePack;
    using global::TalvoTor.Api.Core.Telepay;

    public sealed class KeyboardTypesFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.KeyboardTypes>
    {
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.KeyboardTypes value, global::MessagePack.MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::TalvoTor.Api.Core.Telepay.KeyboardTypes Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            return (global::TalvoTor.Api.Core.Telepay.KeyboardTypes)reader.ReadInt32();
        }
    }
}
