/*
 * Reads and writes the avatar upload model as a two-entry MessagePack map of raw binary data and a
 * file name. Deserialize accepts the keys in any order, matches them through packed key integers
 * and skips unknown entries.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorSetAvatarModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorSetAvatarModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Data() { return new byte[5] { 164, 68, 97, 116, 97 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Filename() { return new byte[9] { 168, 70, 105, 108, 101, 110, 97, 109, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorSetAvatarModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Two pairs follow, Data and then Filename, and this count has to change with them.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Data());
            // The bytes go out as a MessagePack binary value through the writer directly, not
            // through the resolver.
            writer.Write(value.Data);
            writer.WriteRaw(GetSpan_Filename());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Filename, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorSetAvatarModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing Data key leaves null here, and a missing Filename also leaves null.
            var __Data__ = default(byte[]);
            var __Filename__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1635017028UL)
                        {
                            // ReadBytes gives null for a nil token, so ?. keeps Data null in that
                            // case. ToArray copies the bytes out of the reader's buffer so the
                            // array stays valid after reading ends.
                            __Data__ = reader.ReadBytes()?.ToArray();
                            continue;
                        }

                        break;
                    case 8:
                        // Only an 8-byte key reaches this test. Any other 8-byte name falls to
                        // Skip.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7308604897068083526UL)
                        {
                            __Filename__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Unrecognised keys, or recognised lengths with other contents, have their values
                // skipped so the key/value pairing stays aligned.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorSetAvatarModel(__Data__, __Filename__);
            reader.Depth--;
            return ____result;
        }
    }
}
