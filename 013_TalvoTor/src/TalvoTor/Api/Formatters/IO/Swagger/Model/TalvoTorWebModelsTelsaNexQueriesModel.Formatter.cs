/*
 * Converts the queries model to and from a MessagePack map of four pairs: three decimal totals and
 * a list of query models. Serialize writes the pre-encoded keys in a fixed order, each followed by
 * its value from the resolver's formatter. Deserialize matches keys in any order, skips unknown
 * ones, and passes the four results positionally to the model's constructor. The list is handed
 * whole to the resolver's formatter for a List of query models, both when writing and when
 * reading.
 */
#pragma warning disable CS8019
#pragma warning disable CS1591
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexQueriesModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueriesModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns one MessagePack string header byte followed by the key
        /// bytes. WriteRaw emits it as is, and Deserialize compares read keys against it after
        /// Slice(1) drops the header.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_BankRate()
        {
            return new byte[]{168, 66, 97, 110, 107, 82, 97, 116, 101};
        }
        static ReadOnlySpan<byte> GetSpan_TotalAmountIn()
        {
            return new byte[]{173, 84, 111, 116, 97, 108, 65, 109, 111, 117, 110, 116, 73, 110};
        }
        static ReadOnlySpan<byte> GetSpan_TotalAmountOut()
        {
            return new byte[]{174, 84, 111, 116, 97, 108, 65, 109, 111, 117, 110, 116, 79, 117, 116};
        }
        static ReadOnlySpan<byte> GetSpan_Queries()
        {
            return new byte[]{167, 81, 117, 101, 114, 105, 101, 115};
        }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueriesModel value, MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count must stay equal to the four pairs written below, because readers rely on
            // it to know how many keys follow.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_BankRate());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.BankRate, options);
            writer.WriteRaw(GetSpan_TotalAmountIn());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.TotalAmountIn, options);
            writer.WriteRaw(GetSpan_TotalAmountOut());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.TotalAmountOut, options);
            writer.WriteRaw(GetSpan_Queries());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel>>().Serialize(ref writer, value.Queries, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueriesModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this nesting level against the security limit, and Depth-- before
            // the return undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __BankRate__ = default(decimal);
            var __TotalAmountIn__ = default(decimal);
            var __TotalAmountOut__ = default(decimal);
            var __Queries__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel>);

            // Keys may arrive in any order. A missing key keeps its default, leaving Queries null
            // and the totals at zero, and a repeated key keeps the last value read.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unmatched keys, and keys that fail a check, have their value skipped so the
                    // next iteration starts on a key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        // An eight-byte key fits completely in the number GetKey packs, so a
                        // single comparison decides it.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7310575101746766146ul) goto FAIL;
                         __BankRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                        continue;
                    case 13:
                        // The thirteen- and fourteen-byte keys are each the only key of their
                        // length, and each is compared in full against its stored span minus the
                        // header byte.
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueriesModelFormatter.GetSpan_TotalAmountIn().Slice(1))) goto FAIL;
                         __TotalAmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                        continue;
                    case 14:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueriesModelFormatter.GetSpan_TotalAmountOut().Slice(1))) goto FAIL;
                         __TotalAmountOut__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                        continue;
                    case 7:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32481125886948689ul) goto FAIL;
                         __Queries__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel>>().Deserialize(ref reader, options); 
                        continue;
                }
            }

            // Constructor arguments are positional. The three decimals share a type, so swapping
            // them would compile but mix up the totals.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueriesModel(__BankRate__, __TotalAmountIn__, __TotalAmountOut__, __Queries__);
            reader.Depth--;
            return ____result;
        }
    }
}
