/*
 * Stores the repost view's type enum as a MessagePack integer and reads it back with a direct
 * Int32 cast.
 */
using MessagePack;
using MessagePack.Resolvers;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorRepostViewModel_TypeEnumFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel.TypeEnum>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel.TypeEnum value, MessagePackSerializerOptions options)
        {
            writer.Write((int)value);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel.TypeEnum Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Any integer becomes a type value, defined member or not. Non-integer tokens make
            // ReadInt32 fail.
            return (global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel.TypeEnum)reader.ReadInt32();
        }
    }
}
