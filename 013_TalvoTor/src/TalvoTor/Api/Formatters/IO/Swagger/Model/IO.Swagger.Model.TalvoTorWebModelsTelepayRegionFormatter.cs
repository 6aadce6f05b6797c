/*
 * Converts TalvoTorWebModelsTelepayRegion objects to and from a MessagePack map keyed by strings,
 * or nil for a null object. Serialize writes four entries in a fixed order from precomputed raw
 * key bytes. The two integers are written directly, and the two strings go through the string
 * formatter from options.Resolver. Deserialize accepts entries in any order and matches each key
 * by length, then by content. It skips unknown keys and passes the collected values to the
 * four-argument constructor, so absent keys leave Id and Country at 0 and Name and WmRegionCode
 * null.
 */
using System;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayRegionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayRegion>
    {
        /// <summary>
        /// Each GetSpan_ method returns a complete encoded map key, header byte included, so
        /// Serialize can emit it with WriteRaw without encoding the string again.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Country() => new byte[8] { 167, 67, 111, 117, 110, 116, 114, 121 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() => new byte[5] { 164, 78, 97, 109, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_WmRegionCode() => new byte[13] { 172, 87, 109, 82, 101, 103, 105, 111, 110, 67, 111, 100, 101 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayRegion value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below, so adding a
            // property means changing it and adding a matching pair.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Country());
            writer.Write(value.Country);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_WmRegionCode());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.WmRegionCode, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayRegion Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
                return null;

            // DepthStep raises reader.Depth and enforces the nesting limit in options.Security,
            // and the decrement before the return undoes it so the depth stays balanced for the
            // caller.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int num1 = reader.ReadMapHeader();
            int id = 0;
            int country = 0;
            string name = null;
            string wmRegionCode = null;
            for (int index = 0; index < num1; ++index)
            {
                // Only the string content comes back here, so the lengths tested below are one
                // less than the GetSpan_ arrays; if a key appears twice, the later value
                // overwrites the earlier one.
                global::System.ReadOnlySpan<byte> span = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (span.Length)
                {
                    case 2:
                        // GetKey packs a short key into an integer so a match costs one
                        // comparison, and continue bypasses the Skip call below, which runs only
                        // for unmatched keys.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref span) == 25673UL)
                        {
                            id = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref span) == 1701667150UL)
                        {
                            name = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref span) == 34184316576952131UL)
                        {
                            country = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 12:
                        // This longer key is compared byte by byte with the stored span after
                        // dropping its first byte, the header that ReadStringSpan does not return.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(span, GetSpan_WmRegionCode().Slice(1)))
                        {
                            wmRegionCode = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }
                reader.Skip();
            }

            global::IO.Swagger.Model.TalvoTorWebModelsTelepayRegion webModelsTelepayRegion = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayRegion(id, country, name, wmRegionCode);
            --reader.Depth;
            return webModelsTelepayRegion;
        }
    }
}
