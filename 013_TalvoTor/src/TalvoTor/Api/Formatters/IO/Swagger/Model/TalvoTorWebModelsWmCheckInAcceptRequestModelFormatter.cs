/*
 * Converts check-in accept requests, a nested check point plus Address and FileId strings, to and
 * from MessagePack maps keyed by property name. Serialize writes all three keys, passing the Point
 * value to whatever formatter the resolver returns for the check-point type. Deserialize matches
 * keys by length and packed content, skips the rest, and builds the request through its
 * constructor.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmCheckInAcceptRequestModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmCheckInAcceptRequestModel>
    {

        private static ReadOnlySpan<byte> GetSpan_Point() { return new byte[] { 165, 80, 111, 105, 110, 116 }; }
        private static ReadOnlySpan<byte> GetSpan_Address() { return new byte[] { 167, 65, 100, 100, 114, 101, 115, 115 }; }
        private static ReadOnlySpan<byte> GetSpan_FileId() { return new byte[] { 166, 70, 105, 108, 101, 73, 100 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmCheckInAcceptRequestModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The entry count of 3 must match the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Point());
            // A null Point is passed to the check-point formatter, which writes nil in place of a
            // nested map.
            formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmCheckInCheckPoint>().Serialize(ref writer, value.Point, options);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_FileId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FileId, options);
        }

        public TalvoTorWebModelsWmCheckInAcceptRequestModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            TalvoTorWebModelsWmCheckInCheckPoint __Point__ = default;
            string __Address__ = default;
            string __FileId__ = default;

            for (int i = 0; i < length; i++)
            {
                var ____key_span = CodeGenHelpers.ReadStringSpan(ref reader);
                var ____key_byteCount = ____key_span.Length;
                switch (____key_byteCount)
                {
                    case 5:
                        // The three known keys differ in length (five, seven and six bytes), so
                        // each case needs only one packed comparison from GetKey, which reads the
                        // key bytes into a ulong.
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 500068609872UL) goto default;
                        __Point__ = formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsWmCheckInCheckPoint>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 32496501869798465UL) goto default;
                        __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 110266396993862UL) goto default;
                        __FileId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Unknown keys have their value skipped so the reader stays on key boundaries;
                    // missing keys leave their local null.
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // Address and FileId are both strings, so their argument order must match the
            // constructor's parameters or the values would be exchanged without a compile error.
            TalvoTorWebModelsWmCheckInAcceptRequestModel ____result = new TalvoTorWebModelsWmCheckInAcceptRequestModel(__Point__, __Address__, __FileId__);
            reader.Depth--;
            return ____result;
        }
    }
}
