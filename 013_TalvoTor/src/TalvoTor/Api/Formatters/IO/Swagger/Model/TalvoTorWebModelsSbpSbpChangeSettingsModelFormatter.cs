/*
 * Converts the settings-change model to and from a one-entry MessagePack map holding a boolean
 * flag. The flag is written and read directly with writer.Write and reader.ReadBoolean, so
 * Serialize never consults options.Resolver. Deserialize accepts only a 9-byte key matching
 * GetSpan_IsEnabled without its header byte. It skips all other entries and builds the model
 * through its constructor.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
	    using global::System;
	    using System.Buffers;
	    using global::IO.Swagger.Client;
		using global::IO.Swagger.Model;


    public sealed class TalvoTorWebModelsSbpSbpChangeSettingsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpChangeSettingsModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_IsEnabled() { return new byte[] { 169, 73, 115, 69, 110, 97, 98, 108, 101, 100 }; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpChangeSettingsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The header count of one must match the single pair written; a new property needs a
            // higher count.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_IsEnabled());
            writer.Write(value.IsEnabled);
        }

        public  global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpChangeSettingsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            // A payload without the key produces a model whose flag is false, which looks the same
            // as an explicit false.
            bool __IsEnabled__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var ____key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (____key.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;

                    case 9:
                    // Slice(1) drops the span's header byte, so the comparison is against the bare
                    // key text returned by ReadStringSpan.
                    if(!global::System.MemoryExtensions.SequenceEqual<byte>(____key, GetSpan_IsEnabled().Slice(1))) goto FAIL;
                    __IsEnabled__ = reader.ReadBoolean();
                    break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpChangeSettingsModel(__IsEnabled__);
            // Restores the depth raised by DepthStep. Without it, each object read would keep
            // adding to the depth counted against the limit.
            reader.Depth--;
            return ____result;
        }
    }

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
