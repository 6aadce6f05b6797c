/*
 * Converts a page of chat links to and from a two-entry MessagePack map keyed by property name.
 * The page holds an Items list of link entries and a HasMore flag. The list is written and read
 * through the resolver's formatter for the list type, while the flag goes straight through the
 * writer and reader. Deserialize accepts the two entries in either order, skips unknown keys and
 * builds the result through its constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

#pragma warning disable 612, 618, 414, 219, 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMessagesChatLinksModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinksModel>
    {

        // System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinkModel> Items
        private static System.ReadOnlySpan<byte> GetSpan_Items() { return new byte[6] { 165, 73, 116, 101, 109, 115 }; }

        // System.Boolean HasMore
        private static System.ReadOnlySpan<byte> GetSpan_HasMore() { return new byte[8] { 167, 72, 97, 115, 77, 111, 114, 101 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinksModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count 2 must match the two key/value pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Items());
            // The whole list, null or not, is left to the resolver's list formatter. How its
            // entries are encoded therefore depends on the formatters the resolver returns.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinkModel>>().Serialize(ref writer, value.Items, options);
            writer.WriteRaw(GetSpan_HasMore());
            writer.Write(value.HasMore);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinksModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth and throws past the limit in options.Security. The decrement
            // before the return balances it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Items__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinkModel>);
            var __HasMore__ = default(bool);

            // With no matching keys, Items stays null and HasMore stays false.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // Five bytes fit in one GetKey number, so this single compare confirms the
                        // key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495756604489UL) { goto FAIL; }

                        __Items__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinkModel>>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28554795014119752UL) { goto FAIL; }

                        // ReadBoolean throws if the value under this key is not a boolean.
                        __HasMore__ = reader.ReadBoolean();
                        continue;
                }
            }

            // If a key repeats, its last value wins.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinksModel(__Items__, __HasMore__);
            // Restores the depth raised at the start. It is reached only when no exception was
            // thrown.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 612, 618, 414, 219, 168
