/*
 * Converts a save-correspondent request to and from a one-entry MessagePack map with a single
 * string. Serialize writes the key bytes and the string through the resolver's string formatter.
 * Deserialize matches the four-byte key as one packed number, skips every other entry, and builds
 * the object once the map is read.
 */
#pragma warning disable 168, 219, 162

using System;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentsSaveModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsSaveModel>
    {
        static System.ReadOnlySpan<byte> GetSpan_Nick() => new byte[5] { 164, 78, 105, 99, 107 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsSaveModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                    writer.WriteNil();
                    return;
            }

            IFormatterResolver resolver = options.Resolver;
            // There is exactly one pair, so the header count is 1.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Nick());
            resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nick, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsSaveModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If the key is absent, the constructor receives null.
            var __Nick__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // Because the key is four bytes, one packed ulong comparison checks it
                        // completely. A four-byte key with other bytes falls to FAIL.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1801677134UL) { goto FAIL; }

                        __Nick__ = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // If the key appears more than once, the last string read is the one passed in.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsSaveModel(__Nick__);
            reader.Depth--;
            return ____result;
        }
    }
}
