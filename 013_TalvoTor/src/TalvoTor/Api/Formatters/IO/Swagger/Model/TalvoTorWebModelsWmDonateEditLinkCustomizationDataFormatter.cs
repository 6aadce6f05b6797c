/*
 * Converts the edit-link customization data to and from a MessagePack map keyed by property names.
 * Serialize writes a header for eight entries, then each key as a pre-encoded byte span followed
 * by its value. Strings go through the resolver's string formatter, while the two byte arrays are
 * written directly with writer.Write. Deserialize accepts the map's entries in any order: it picks
 * a candidate key by the key's byte length, confirms an exact match, and stores the value in a
 * local. Once every entry is consumed it builds the object through its eight-argument constructor,
 * and keys it does not recognise have their values skipped.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using CodeGenHelpers = MessagePack.Internal.CodeGenHelpers;
using AutomataKeyGen = MessagePack.Internal.AutomataKeyGen;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no instance fields; every call works only on its arguments and on the key spans
    /// rebuilt by the static methods below.
    /// </summary>
    public sealed class TalvoTorWebModelsWmDonateEditLinkCustomizationDataFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkCustomizationData>
    {
        /// <summary>
        /// Each GetSpan_ method returns the full encoded key: a leading header byte that WriteRaw
        /// emits unchanged, then the key bytes. Deserialize compares against Slice(1) because
        /// ReadStringSpan hands back only the key bytes; for example, this span is 6 bytes and
        /// matches a 5-byte key.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[6] { 165, 84, 105, 116, 108, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Recipient() { return new byte[10] { 169, 82, 101, 99, 105, 112, 105, 101, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Purpose() { return new byte[8] { 167, 80, 117, 114, 112, 111, 115, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_DefaultTheme() { return new byte[13] { 172, 68, 101, 102, 97, 117, 108, 116, 84, 104, 101, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Avatar() { return new byte[7] { 166, 65, 118, 97, 116, 97, 114 }; }
        private static System.ReadOnlySpan<byte> GetSpan_AvatarContentType() { return new byte[18] { 177, 65, 118, 97, 116, 97, 114, 67, 111, 110, 116, 101, 110, 116, 84, 121, 112, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Background() { return new byte[11] { 170, 66, 97, 99, 107, 103, 114, 111, 117, 110, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_BackgroundContentType() { return new byte[22] { 181, 66, 97, 99, 107, 103, 114, 111, 117, 110, 100, 67, 111, 110, 116, 101, 110, 116, 84, 121, 112, 101 }; }

        /// <summary>
        /// A null value becomes a single nil and nothing else. Otherwise the eight pairs are
        /// written in this fixed order, and each key is always followed by exactly one value.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkCustomizationData value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // The 8 must equal the number of key/value pairs written below. If a property is added
            // or removed without changing this count, readers take the wrong number of entries and
            // misread whatever follows.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Recipient());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Recipient, options);
            writer.WriteRaw(GetSpan_Purpose());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purpose, options);
            writer.WriteRaw(GetSpan_DefaultTheme());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DefaultTheme, options);
            writer.WriteRaw(GetSpan_Avatar());
            // The byte array is written through the writer's own Write overload rather than a
            // resolved formatter, so it is emitted as MessagePack binary. Deserialize reads it
            // back with ReadBytes to match.
            writer.Write(value.Avatar);
            writer.WriteRaw(GetSpan_AvatarContentType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AvatarContentType, options);
            writer.WriteRaw(GetSpan_Background());
            writer.Write(value.Background);
            writer.WriteRaw(GetSpan_BackgroundContentType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.BackgroundContentType, options);
        }

        /// <summary>
        /// A nil returns null before any depth accounting. Keys missing from the stream leave their
        /// constructor arguments at null.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkCustomizationData Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the limit set in options.
            // The reader.Depth-- before the return undoes it, so the two must stay paired on every
            // non-nil path.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The entry count comes from the stream, not from the 8 used when writing. Fewer
            // entries leave fields at their defaults, and a repeated key overwrites the earlier
            // value, so the last one wins.
            var length = reader.ReadMapHeader();
            var __Title__ = default(string);
            var __Recipient__ = default(string);
            var __Purpose__ = default(string);
            var __DefaultTheme__ = default(string);
            var __Avatar__ = default(byte[]);
            var __AvatarContentType__ = default(string);
            var __Background__ = default(byte[]);
            var __BackgroundContentType__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // All eight keys have different byte lengths (5, 9, 7, 12, 6, 17, 10, 21), so each
                // case has exactly one candidate. The short keys are checked by packing their
                // bytes into a ulong with AutomataKeyGen.GetKey, and the longer ones by
                // SequenceEqual.
                switch (stringKey.Length)
                {
                    default:
                    // FAIL is reached for lengths with no case and, through goto, for a key of a
                    // known length whose bytes differ. reader.Skip consumes that key's value so
                    // the next iteration starts on the next key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // A 5-byte key packs to a different ulong unless its bytes match exactly;
                        // a mismatch skips the value instead of reading it as the title.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 435611265364UL) { goto FAIL; }
                        __Title__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        if (!(stringKey.SequenceEqual(GetSpan_Recipient().Slice(1)))) { goto FAIL; }
                        __Recipient__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 28555895112889680UL) { goto FAIL; }
                        __Purpose__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        if (!(stringKey.SequenceEqual(GetSpan_DefaultTheme().Slice(1)))) { goto FAIL; }
                        __DefaultTheme__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 125762889938497UL) { goto FAIL; }
                        // ReadBytes yields no sequence for a nil value, and
                        // GetArrayFromNullableSequence turns that into a null array; otherwise it
                        // returns the binary payload as the byte[] the constructor takes.
                        __Avatar__ = CodeGenHelpers.GetArrayFromNullableSequence(reader.ReadBytes());
                        continue;
                    case 17:
                        if (!(stringKey.SequenceEqual(GetSpan_AvatarContentType().Slice(1)))) { goto FAIL; }
                        __AvatarContentType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        if (!(stringKey.SequenceEqual(GetSpan_Background().Slice(1)))) { goto FAIL; }
                        __Background__ = CodeGenHelpers.GetArrayFromNullableSequence(reader.ReadBytes());
                        continue;
                    case 21:
                        if (!(stringKey.SequenceEqual(GetSpan_BackgroundContentType().Slice(1)))) { goto FAIL; }
                        __BackgroundContentType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The object is created only after the loop, so it receives all collected values at
            // once; the depth is restored afterwards.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateEditLinkCustomizationData(__Title__, __Recipient__, __Purpose__, __DefaultTheme__, __Avatar__, __AvatarContentType__, __Background__, __BackgroundContentType__);
            reader.Depth--;
            return ____result;
        }
    }
}
