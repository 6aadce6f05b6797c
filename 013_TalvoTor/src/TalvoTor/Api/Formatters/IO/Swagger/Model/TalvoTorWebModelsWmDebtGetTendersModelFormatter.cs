/*
 * Converts a GetTendersModel to and from a two-entry MessagePack map holding a list of tenders and
 * a list of requirements. Both lists are written and read through formatters obtained from
 * options.Resolver, so each element is encoded by whatever formatter the resolver maps to its
 * type. Deserialize accepts the two keys in any order, skips unknown keys and leaves a missing
 * list null.
 */
#pragma warning disable 1591

#pragma warning disable 8019
#pragma warning disable 1573
#pragma warning disable 1591
#pragma warning disable 8073
#pragma warning disable 3016
#pragma warning disable 8603

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using MessagePack;
    using MessagePack.Formatters;

    /// <summary>GetTendersModel</summary>
    /// <summary>
    /// GetTendersModel
    ///  Formatter class for MessagePack serialization and deserialization
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtGetTendersModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtGetTendersModel>
    {

        /// <summary>
        /// These are pre-encoded key spans that Serialize writes verbatim. Deserialize matches
        /// Items by a numeric constant and Requirements by comparing these bytes after dropping the
        /// header byte.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Items() => new byte[] { 165, 73, 116, 101, 109, 115 };

        private static System.ReadOnlySpan<byte> GetSpan_Requirements() => new byte[] { 172, 82, 101, 113, 117, 105, 114, 101, 109, 101, 110, 116, 115 };

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtGetTendersModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes a single nil, which Deserialize reads back as null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Two pairs follow, and this count must change with any added or removed property.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Items());
            // Items is passed on unchanged, so how a null list is encoded is left to the
            // resolver's list formatter.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender>>().Serialize(ref writer, value.Items, options);
            writer.WriteRaw(GetSpan_Requirements());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtRequirement>>().Serialize(ref writer, value.Requirements, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtGetTendersModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The list formatters recurse into element formatters, and this depth step counts this
            // level toward the options' nesting limit.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Items__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender>);
            var __Requirements__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtRequirement>);

            for (int i = 0; i < length; i++)
            {
                // Only lengths five and twelve can match. Any other key length lands on FAIL, and
                // its value is skipped.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495756604489UL)
                        {
                            goto FAIL;
                        }

                        // A repeated Items key replaces the earlier list rather than appending to
                        // it.
                        __Items__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtTender>>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey ,GetSpan_Requirements().Slice(1)))
                        {
                            goto FAIL;
                        }

                        __Requirements__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtDebtRequirement>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Missing keys leave the lists null rather than empty, so users of this model may see
            // a null Items or Requirements.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtGetTendersModel(__Items__, __Requirements__);
            reader.Depth--;
            return ____result;
        }
    }
}
