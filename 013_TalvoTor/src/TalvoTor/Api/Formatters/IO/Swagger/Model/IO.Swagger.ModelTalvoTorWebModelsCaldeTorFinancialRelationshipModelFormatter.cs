/*
 * Converts a financial relationship model, holding an inbound and an outbound transactions-stats
 * value, to and from a two-entry MessagePack map. Both values have the same type and pass through
 * the same resolver-supplied formatter, so only the key tells them apart. Deserialize reads the
 * entries in any order, skips keys it does not recognise, and passes the collected values to the
 * model's constructor.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;

    public sealed class TalvoTorWebModelsCaldeTorFinancialRelationshipModelFormatter : MessagePack.Formatters.IMessagePackFormatter<TalvoTorWebModelsCaldeTorFinancialRelationshipModel>
    {

        private static ReadOnlySpan<byte> GetSpan_Inbound() { return new byte[] {167, 73, 110, 98, 111, 117, 110, 100}; }
        private static ReadOnlySpan<byte> GetSpan_Outbound() { return new byte[] {168, 79, 117, 116, 98, 111, 117, 110, 100}; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsCaldeTorFinancialRelationshipModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Two matches the two key/value pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Inbound());
            // GetFormatterWithVerify throws when the resolver has no formatter for the nested
            // type, rather than returning null.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel>().Serialize(ref writer, value.Inbound, options);

            writer.WriteRaw(GetSpan_Outbound());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel>().Serialize(ref writer, value.Outbound, options);

        }

        public TalvoTorWebModelsCaldeTorFinancialRelationshipModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's nesting depth under the configured limit. It is balanced by the
            // decrement before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            var __Inbound__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel);
            var __Outbound__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // The two keys differ in length, at seven and eight bytes. Each length case
                // therefore checks a single expected key value, and anything else is skipped.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 28268948330016329UL) { goto FAIL; }

                        __Inbound__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 7236850772484584783UL) { goto FAIL; }

                        __Outbound__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorTransationsStatsModel>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A key absent from the map leaves its value null, and the model is still constructed
            // with that null.
            var ____result = new TalvoTorWebModelsCaldeTorFinancialRelationshipModel(__Inbound__, __Outbound__);
            reader.Depth--;
            return ____result;
        }
    }
}
