/*
 * Reads and writes the authorization request model as a two-entry MessagePack map keyed by
 * property names. IncludeData is an enum serialized through the resolver, and Wmid is a string.
 * Deserialize matches each key by length and then by its bytes, skips unknown keys, and builds the
 * model only after the whole map has been read.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Buffers;
    using MessagePack;

    public sealed class TalvoTorWebModelsAuthRequestsAuthorizationRequestModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel>
    {

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Exactly two pairs follow, so this count must change whenever a property is added or
            // removed.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_IncludeData());
            // The enum goes through the resolver, so its wire form (name or number) depends on the
            // resolver configured in options.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel.IncludeDataEnum>().Serialize(ref writer, value.IncludeData, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __IncludeData__ = default(global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel.IncludeDataEnum);
            var __Wmid__ = default(string);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 11:
                        // An 11-byte key is longer than one packed ulong, so it is compared byte
                        // by byte with the stored span. Slice(1) drops the span's leading header
                        // byte, leaving 11 bytes that line up with the header-less key.
                        if (!stringKey.SequenceEqual(GetSpan_IncludeData().Slice(1))) goto FAIL;

                        __IncludeData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel.IncludeDataEnum>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL: // Wmid
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                }
            }

            // The constructor takes Wmid first and IncludeData second, the reverse of the order
            // Serialize writes them. A missing key leaves Wmid null and IncludeData at the enum's
            // default.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsAuthRequestsAuthorizationRequestModel(__Wmid__, __IncludeData__);
            // Undoes the DepthStep taken before the map was read, keeping the reader's depth
            // balanced for the caller.
            reader.Depth--;
            return ____result;
        }
        private static System.ReadOnlySpan<byte> GetSpan_IncludeData() { return new byte[] { 171, 73, 110, 99, 108, 117, 100, 101, 68, 97, 116, 97 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[] { 164, 87, 109, 105, 100 }; }
    }
}
