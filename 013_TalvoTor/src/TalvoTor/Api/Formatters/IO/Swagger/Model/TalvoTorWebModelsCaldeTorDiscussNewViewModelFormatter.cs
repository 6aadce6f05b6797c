/*
 * Converts the model with an int Id and a nullable int ParentId to and from a two-entry
 * MessagePack map keyed by property name. Serialize writes nil for a null model. Otherwise it
 * writes a map header, each key from its span helper, and that key's value. Deserialize reads the
 * entries in any order, skips keys it does not know, and builds the model through its constructor.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;

#pragma warning disable 219

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorDiscussNewViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussNewViewModel>
    {
        /// <summary>
        /// Each helper builds a new array of one header byte and then the key bytes, as the 1 + n
        /// size shows. WriteRaw can therefore emit a finished map key without encoding the name
        /// again.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[1 + 2] { 162, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_ParentId() => new byte[1 + 8] { 168, 80, 97, 114, 101, 110, 116, 73, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussNewViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count given here must match the number of key/value pairs written below. If a
            // property is added, raise the count and write one more pair.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_ParentId());
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.ParentId, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussNewViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            int __Id__ = default;

            int? __ParentId__ = default;

            // A key that never arrives keeps its default, so Id is 0 and ParentId is null. If a
            // key repeats, it is read again and the last value wins.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (stringKey.Length)
                {
                    default:
                        ENTRY_NORMAL:
                        reader.Skip();
                        continue;
                    case 2:
                        // A two-byte key whose bytes give a different number from GetKey goes to
                        // ENTRY_NORMAL, where its value is skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto ENTRY_NORMAL;
                        __Id__ = reader.ReadInt32();
                        break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226435094589890896UL) goto ENTRY_NORMAL;
                        __ParentId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                        break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussNewViewModel(__Id__, __ParentId__);
            reader.Depth--;
            return ____result;
        }
    }
}
