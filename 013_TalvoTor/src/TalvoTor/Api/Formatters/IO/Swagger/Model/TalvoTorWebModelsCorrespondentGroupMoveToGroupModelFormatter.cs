/*
 * Converts a move-to-group request to and from a two-entry MessagePack map keyed by property
 * names. Serialize writes the list and the nullable flag in a fixed order through formatters from
 * the options' resolver. Deserialize accepts the keys in any order, skips unknown ones and builds
 * the object only after every entry is consumed, so the order on the wire never changes the
 * result.
 */
#pragma warning disable 168, 219, 162

using System;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentGroupMoveToGroupModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupMoveToGroupModel>
    {
        static System.ReadOnlySpan<byte> GetSpan_Wmids() => new byte[6] { 165, 87, 109, 105, 100, 115 };
        static System.ReadOnlySpan<byte> GetSpan_Expanded() => new byte[9] { 168, 69, 120, 112, 97, 110, 100, 101, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupMoveToGroupModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                    writer.WriteNil();
                    return;
            }

            IFormatterResolver resolver = options.Resolver;
            // This must match the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Wmids());
            resolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.Wmids, options);
            writer.WriteRaw(GetSpan_Expanded());
            // Expanded is nullable here, so it goes through the resolver's bool? formatter. A null
            // value is written as nil and reads back as null, not false.
            resolver.GetFormatterWithVerify<global::System.Boolean?>().Serialize(ref writer, value.Expanded, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupMoveToGroupModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Wmids__ = default(global::System.Collections.Generic.List<string>);
            // Both locals start as null, so an absent key leaves that constructor argument null.
            var __Expanded__ = default(global::System.Boolean?);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // A key of any length other than 5 or 8 is never compared. A key of length 3, for
                // example, goes straight to FAIL and its value is skipped. Keys of the right
                // length but with different bytes end up there too.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495605869911UL) { goto FAIL; }

                        __Wmids__ = resolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7234298801684510789UL) { goto FAIL; }

                        __Expanded__ = resolver.GetFormatterWithVerify<global::System.Boolean?>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The list is passed on as the deserialized instance, and a duplicate key means the
            // later value replaces the earlier one.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupMoveToGroupModel(__Wmids__, __Expanded__);
            reader.Depth--;
            return ____result;
        }
    }
}
