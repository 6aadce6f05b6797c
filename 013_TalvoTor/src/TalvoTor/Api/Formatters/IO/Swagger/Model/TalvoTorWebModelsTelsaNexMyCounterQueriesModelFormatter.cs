/*
 * Serializes the counter-queries model as a one-entry MessagePack map whose single key holds the
 * list of query models, and reads it back. In both directions the list is handled by the
 * resolver's formatter for List of the query model, so element encoding lives there. Deserialize
 * skips unknown keys and leaves the list null when its key is absent.
 */
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

#pragma warning disable SA1129 // Do not use default value type constructor
#pragma warning disable SA1309 // Field names should not begin with underscore
#pragma warning disable SA1312 // Variable names should begin with lower-case letter
#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexMyCounterQueriesModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueriesModel>
    {
        /// <summary>
        /// The key encoded as a MessagePack string: a header byte followed by the key bytes,
        /// written whole by Serialize.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Queries() => new byte[1 + 7] { 167, 81, 117, 101, 114, 105, 101, 115 };
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueriesModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // A null model is written as nil above; otherwise the map always has exactly one
            // entry.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Queries());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel>>().Serialize(ref writer, value.Queries, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueriesModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit, and the Depth-- before returning
            // undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Queries__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // The only known key is seven bytes, so one GetKey number compares it
                        // whole. On a match, break leaves the switch, and the list is read just
                        // below.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 32481125886948689UL) goto FAIL;
                        break;
                }

                // Reached only for the matching key, since every other path skips the value and
                // continues. A repeated key replaces the earlier list.
                __Queries__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel>>().Deserialize(ref reader, options);
            }

            // The list passed here is null when the key was missing or the map was empty.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueriesModel(__Queries__);
            reader.Depth--;
            return ____result;
        }
    }
}
