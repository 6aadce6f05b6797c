/*
 * Converts a correspondent group to and from a MessagePack map whose keys are property names.
 * Serialize writes a five-entry map in a fixed key order. It takes each key's bytes from a GetSpan
 * helper and hands the Guid, string and list values to formatters from the options' resolver.
 * Deserialize reads the entries in any order into locals, matching each key first by length and
 * then by its bytes, and skips keys it does not know. It builds the object only after the whole
 * map has been read.
 */
#pragma warning disable 168, 219, 162

using System;
using System.Runtime.InteropServices;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentGroupGroupFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupGroup>
    {
        /// <summary>
        /// Each helper returns a key already encoded for the wire, and WriteRaw copies it
        /// unchanged. Deserialize also compares the longer keys against these bytes with the first
        /// byte dropped.
        /// </summary>
        static System.ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };
        static System.ReadOnlySpan<byte> GetSpan_Name() => new byte[5] { 164, 78, 97, 109, 101 };
        static System.ReadOnlySpan<byte> GetSpan_Expanded() => new byte[9] { 168, 69, 120, 112, 97, 110, 100, 101, 100 };
        static System.ReadOnlySpan<byte> GetSpan_CanDelete() => new byte[10] { 169, 67, 97, 110, 68, 101, 108, 101, 116, 101 };
        static System.ReadOnlySpan<byte> GetSpan_Wmids() => new byte[6] { 165, 87, 109, 105, 100, 115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupGroup value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                    writer.WriteNil();
                    return;
            }

            IFormatterResolver resolver = options.Resolver;
            // The count must equal the number of key/value pairs written below. If a property is
            // added without raising it, a reader parses the extra pair as the start of whatever
            // follows the map.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Id());
            resolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.Id, options);
            writer.WriteRaw(GetSpan_Name());
            resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Expanded());
            // The flags are written directly with no resolver lookup, so they always take
            // MessagePack's plain boolean form.
            writer.Write(value.Expanded);
            writer.WriteRaw(GetSpan_CanDelete());
            writer.Write(value.CanDelete);
            writer.WriteRaw(GetSpan_Wmids());
            resolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.Wmids, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupGroup Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil in place of the map produces null, which matches the null case in Serialize.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's depth and throws once the limit in the options is
            // passed. The reader.Depth-- before the return undoes it, so the two must stay paired.
            options.Security.DepthStep(ref reader);
            IFormatterResolver resolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Every local starts at its default, so a missing key leaves Id as an empty Guid, Name
            // and Wmids null, and both flags false.
            var __Id__ = default(global::System.Guid);
            var __Name__ = default(string);
            var __Expanded__ = default(bool);
            var __CanDelete__ = default(bool);
            var __Wmids__ = default(global::System.Collections.Generic.List<string>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Dispatch is on the key's byte length. A length with no case, or a matching
                // length with different bytes, jumps to FAIL, where Skip throws away that key's
                // value so the next iteration starts on a key.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        // For keys of at most eight bytes, GetKey packs the bytes into a single
                        // ulong, so one comparison against this field's constant checks the whole
                        // key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = resolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) { goto FAIL; }

                        __Name__ = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7234298801684510789UL) { goto FAIL; }

                        __Expanded__ = reader.ReadBoolean();
                        continue;
                    case 9:
                        // This key is nine bytes, which is more than one ulong holds, so it is
                        // compared byte by byte with the stored key minus its leading byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CanDelete().Slice(1))) { goto FAIL; }

                        __CanDelete__ = reader.ReadBoolean();
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495605869911UL) { goto FAIL; }

                        __Wmids__ = resolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A repeated key overwrites the earlier value, so the last one wins. For example, a
            // six-entry map with one unknown key runs the loop six times, skips one value and
            // passes the other five here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupGroup(__Id__, __Name__, __Expanded__, __CanDelete__, __Wmids__);
            reader.Depth--;
            return ____result;
        }
    }
}
