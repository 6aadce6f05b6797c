/*
 * Converts bonus categories, an int Id, an optional ParentId and a Name, to and from MessagePack
 * maps keyed by property name. Serialize writes all three keys, and Deserialize fills locals from
 * whatever keys arrive before calling the constructor.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmBonusCategoryFormatter : IMessagePackFormatter<TalvoTorWebModelsWmBonusCategory>
    {

        private static ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_ParentId() { return new byte[] { 168, 80, 97, 114, 101, 110, 116, 73, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmBonusCategory value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Id());
            // Id is written directly as an integer instead of going through the resolver, because
            // it is a non-nullable int.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_ParentId());
            // ParentId goes through the int? formatter so that a missing parent is written as nil.
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.ParentId, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
        }

        public TalvoTorWebModelsWmBonusCategory Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            int __Id__ = default;
            int? __ParentId__ = default(int?);
            string __Name__ = default;

            for (int i = 0; i < length; i++)
            {
                var ____key_span = CodeGenHelpers.ReadStringSpan(ref reader);
                var ____key_byteCount = ____key_span.Length;
                switch (____key_byteCount)
                {
                    case 2:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 25673UL) goto default;
                        // ReadInt32 reads the value directly; unlike ParentId, a nil here is not
                        // accepted as a null value and the read fails.
                        __Id__ = reader.ReadInt32();
                        continue;
                    case 8:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 7226435094589890896UL) goto default;
                        // The nullable formatter turns nil back into a null ParentId; if the key
                        // is absent altogether, the local stays null as well.
                        __ParentId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (AutomataKeyGen.GetKey(ref ____key_span) != 1701667150UL) goto default;
                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // If the map has no Id key, the category is built with Id 0.
            TalvoTorWebModelsWmBonusCategory ____result = new TalvoTorWebModelsWmBonusCategory(__Id__, __ParentId__, __Name__);
            reader.Depth--;
            return ____result;
        }
    }
}
