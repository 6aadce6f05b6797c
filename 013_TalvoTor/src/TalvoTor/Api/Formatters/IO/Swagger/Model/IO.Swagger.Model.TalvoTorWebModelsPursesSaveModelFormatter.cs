/*
 * Converts the purse save model to and from a MessagePack map whose single entry is the Notes
 * string, writing nil for a null model, skipping unknown keys, and leaving Notes null if its key
 * is missing.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPursesSaveModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPursesSaveModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Notes() { return new byte[1 + 5] { 165, 78, 111, 116, 101, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPursesSaveModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Exactly one entry is announced, matching the single key/value pair written next.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Notes());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPursesSaveModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The nesting depth is raised here under the security limit and lowered again before
            // the model is returned.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Notes__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // A five-byte key fits in one GetKey value, so this one comparison
                        // confirms it; any other key is skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495623368526UL) goto FAIL;


                        __Notes__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // If Notes appeared more than once, the last value read is the one passed to the
            // constructor.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPursesSaveModel(__Notes__);
            reader.Depth--;
            return ____result;
        }
    }
}
