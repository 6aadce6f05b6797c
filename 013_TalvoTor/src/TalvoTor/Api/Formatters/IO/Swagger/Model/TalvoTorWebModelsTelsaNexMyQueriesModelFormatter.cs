/*
 * Converts the queries model, a wrapper around one list of query models, to and from a one-entry
 * MessagePack map. Serialize writes the list under its key through the list formatter the resolver
 * supplies. Deserialize scans the map, keeps only the matching key and skips any other entry.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using System.Collections.Generic;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexMyQueriesModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueriesModel>
    {
        private static ReadOnlySpan<byte> GetSpan_Queries() => new byte[8] { 167, 81, 117, 101, 114, 105, 101, 115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueriesModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Exactly one key/value pair follows, so the header count is 1.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Queries());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel>>().Serialize(ref writer, value.Queries, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueriesModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil token stands for a null model and is returned as null without reading a map.
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Stays null when the map lacks the key, and the model is then built with a null list.
            var __Queries__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    
                    case 7:
                        // Only one property has a key of this length, so a single packed-integer
                        // comparison decides it, and a mismatch skips the value.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32481125886948689UL) { goto FAIL; }
                        __Queries__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel>>().Deserialize(ref reader, options);
                        continue;
                    
                }
            }

            var __result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueriesModel(__Queries__);
            // Restores the depth raised by DepthStep above.
            reader.Depth--;
            return __result;
        }
    }
}
