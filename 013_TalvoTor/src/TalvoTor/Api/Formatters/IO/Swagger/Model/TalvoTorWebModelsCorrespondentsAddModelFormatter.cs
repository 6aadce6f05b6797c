/*
 * Converts an add-correspondent request to and from a one-entry MessagePack map holding one
 * string. Serialize writes the key bytes and the string through the resolver's string formatter.
 * Deserialize matches the four-byte key as one packed number, skips other entries and builds the
 * object from the result.
 */
#pragma warning disable 168, 219, 162

using System;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentsAddModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsAddModel>
    {
        static System.ReadOnlySpan<byte> GetSpan_Wmid() => new byte[5] { 164, 87, 109, 105, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsAddModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                    writer.WriteNil();
                    return;
            }

            IFormatterResolver resolver = options.Resolver;
            // There is exactly one pair, so the header count is 1.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Wmid());
            resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsAddModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If the key is absent, the constructor receives null.
            var __Wmid__ = default(string);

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
                        // The key is four bytes, so GetKey packs it into one ulong and a single
                        // comparison with this constant decides whether it matches.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1684630871UL) { goto FAIL; }

                        __Wmid__ = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A duplicate key leaves the last string read.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentsAddModel(__Wmid__);
            reader.Depth--;
            return ____result;
        }
    }
}
