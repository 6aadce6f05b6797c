/*
 * Converts the add-check-points model, which wraps a single list of check points, to and from a
 * one-entry MessagePack map. Both directions delegate the list to the resolver's List formatter,
 * which also handles the individual check-point elements.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;
using System.Collections.Generic;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmCheckInAddCheckPointsModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmCheckInAddCheckPointsModel>
    {

        private static ReadOnlySpan<byte> GetSpan_Points() { return new byte[] { 166, 80, 111, 105, 110, 116, 115 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmCheckInAddCheckPointsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header declares exactly one entry, matching the single key/value pair written
            // after it.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Points());
            // A null Points list is handed to the list formatter rather than being treated as an
            // error here.
            formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsWmCheckInCheckPoint>>().Serialize(ref writer, value.Points, options);
        }

        public TalvoTorWebModelsWmCheckInAddCheckPointsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // If the incoming map lacks the Points key, the list stays null and the model is built
            // with null.
            List<TalvoTorWebModelsWmCheckInCheckPoint> __Points__ = default;

            for (int i = 0; i < length; i++)
            {
                var ____key_span = CodeGenHelpers.ReadStringSpan(ref reader);
                var ____key_byteCount = ____key_span.Length;
                switch (____key_byteCount)
                {
                    case 6:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 126943905804112UL) goto default;
                        // The six-byte key is matched with a single packed comparison; a repeated
                        // key replaces the earlier list rather than appending to it.
                        __Points__ = formatterResolver.GetFormatterWithVerify<List<TalvoTorWebModelsWmCheckInCheckPoint>>().Deserialize(ref reader, options);
                        continue;
                    default:
                        reader.Skip();
                        continue;
                }
            }

            TalvoTorWebModelsWmCheckInAddCheckPointsModel ____result = new TalvoTorWebModelsWmCheckInAddCheckPointsModel(__Points__);
            reader.Depth--;
            return ____result;
        }
    }
}
