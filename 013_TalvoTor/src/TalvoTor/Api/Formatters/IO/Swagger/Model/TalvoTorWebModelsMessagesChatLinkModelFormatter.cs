/*
 * Converts a chat link entry to and from a MessagePack map with eleven named entries. These are
 * the Id and MessageId numbers, a MessageDate, an int UrlStartIndex, and the strings Url, Title,
 * Text, ImageUrl, Keywords, SenderWmid and ReceiverWmid. Serialize writes each key from a
 * precomputed span followed by its value. It uses the resolver for the date and strings and the
 * writer directly for the numbers. Deserialize reads the entries in any order and dispatches on
 * key length. It confirms keys of up to eight bytes with one GetKey number and longer keys by byte
 * comparison, and skips entries it cannot match. All values are gathered into locals first and
 * handed to the model's constructor in one call.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

#pragma warning disable 612, 618, 414, 219, 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Holds no fields. Every call works only on the writer or reader and the options it is given.
    /// </summary>
    public sealed class TalvoTorWebModelsMessagesChatLinkModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinkModel>
    {

        // System.Int64 Id
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }

        // System.Int64 MessageId
        private static System.ReadOnlySpan<byte> GetSpan_MessageId() { return new byte[10] { 169, 77, 101, 115, 115, 97, 103, 101, 73, 100 }; }

        // System.DateTime MessageDate
        private static System.ReadOnlySpan<byte> GetSpan_MessageDate() { return new byte[12] { 171, 77, 101, 115, 115, 97, 103, 101, 68, 97, 116, 101 }; }

        // System.Int32 UrlStartIndex
        private static System.ReadOnlySpan<byte> GetSpan_UrlStartIndex() { return new byte[14] { 173, 85, 114, 108, 83, 116, 97, 114, 116, 73, 110, 100, 101, 120 }; }

        // System.String Url
        private static System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[4] { 163, 85, 114, 108 }; }

        // System.String Title
        private static System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[6] { 165, 84, 105, 116, 108, 101 }; }

        // System.String Text
        private static System.ReadOnlySpan<byte> GetSpan_Text() { return new byte[5] { 164, 84, 101, 120, 116 }; }

        // System.String ImageUrl
        private static System.ReadOnlySpan<byte> GetSpan_ImageUrl() { return new byte[9] { 168, 73, 109, 97, 103, 101, 85, 114, 108 }; }

        // System.String Keywords
        private static System.ReadOnlySpan<byte> GetSpan_Keywords() { return new byte[9] { 168, 75, 101, 121, 119, 111, 114, 100, 115 }; }

        // System.String SenderWmid
        private static System.ReadOnlySpan<byte> GetSpan_SenderWmid() { return new byte[11] { 170, 83, 101, 110, 100, 101, 114, 87, 109, 105, 100 }; }

        // System.String ReceiverWmid
        private static System.ReadOnlySpan<byte> GetSpan_ReceiverWmid() { return new byte[13] { 172, 82, 101, 99, 101, 105, 118, 101, 114, 87, 109, 105, 100 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinkModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Eleven must stay equal to the number of key/value pairs written below. A mismatch
            // leaves any reader of the output misaligned from that point on.
            writer.WriteMapHeader(11);
            writer.WriteRaw(GetSpan_Id());
            // Id, MessageId and UrlStartIndex are written directly. The writer chooses the
            // smallest integer encoding that holds each value, so a small id such as 5 takes a
            // single byte.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_MessageId());
            writer.Write(value.MessageId);
            writer.WriteRaw(GetSpan_MessageDate());
            // DateTime goes through the resolver, so the options decide its wire form. The
            // Deserialize side must use the same resolver to read it back.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.MessageDate, options);
            writer.WriteRaw(GetSpan_UrlStartIndex());
            writer.Write(value.UrlStartIndex);
            writer.WriteRaw(GetSpan_Url());
            // Strings, including null ones, go through the resolver's string formatter rather than
            // the writer.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_ImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ImageUrl, options);
            writer.WriteRaw(GetSpan_Keywords());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Keywords, options);
            writer.WriteRaw(GetSpan_SenderWmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SenderWmid, options);
            writer.WriteRaw(GetSpan_ReceiverWmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReceiverWmid, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinkModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth and throws once it passes the limit in options.Security. The
            // decrement before the return balances it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The entry count read here drives the loop below, one key and one value per pass.
            var length = reader.ReadMapHeader();
            // Each local starts at its type's default, which is what the model receives for any
            // key absent from the input.
            var __Id__ = default(long);
            var __MessageId__ = default(long);
            var __MessageDate__ = default(global::System.DateTime);
            var __UrlStartIndex__ = default(int);
            var __Url__ = default(string);
            var __Title__ = default(string);
            var __Text__ = default(string);
            var __ImageUrl__ = default(string);
            var __Keywords__ = default(string);
            var __SenderWmid__ = default(string);
            var __ReceiverWmid__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length first means a key is only compared with the names of that
                // length. Here ten distinct lengths cover the eleven names, and only length 8 is
                // shared.
                switch (stringKey.Length)
                {
                    default:
                    // Unmatched keys and keys of unlisted lengths land here. Skip discards the
                    // value so the next pass begins on a key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        // Keys of eight bytes or fewer fit in one GetKey number, so one compare
                        // confirms the whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = reader.ReadInt64();
                        continue;
                    case 9:
                        // Keys over eight bytes are compared byte by byte with the stored span.
                        // Slice(1) drops the span's leading header byte, which stringKey does not
                        // contain.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_MessageId().Slice(1))) { goto FAIL; }

                        __MessageId__ = reader.ReadInt64();
                        continue;
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_MessageDate().Slice(1))) { goto FAIL; }

                        __MessageDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        continue;
                    case 13:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_UrlStartIndex().Slice(1))) { goto FAIL; }

                        // ReadInt32 throws if the stored integer does not fit in an int.
                        __UrlStartIndex__ = reader.ReadInt32();
                        continue;
                    case 3:
                        // A three-byte key is folded into one number, so this compare alone
                        // confirms it.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL) { goto FAIL; }

                        __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435611265364UL) { goto FAIL; }

                        __Title__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1954047316UL) { goto FAIL; }

                        __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // ImageUrl and Keywords are both eight bytes long, so the GetKey value
                        // tells them apart. Any other eight-byte key goes to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default:
                                goto FAIL;
                            case 7814402197455727945UL:
                                __ImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8314896635104159051UL:
                                __Keywords__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 10:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SenderWmid().Slice(1))) { goto FAIL; }

                        __SenderWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ReceiverWmid().Slice(1))) { goto FAIL; }

                        __ReceiverWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A duplicated key leaves the last value seen. The constructor takes the arguments in
            // the model's own order, not in the order they arrived.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMessagesChatLinkModel(__Id__, __MessageId__, __MessageDate__, __UrlStartIndex__, __Url__, __Title__, __Text__, __ImageUrl__, __Keywords__, __SenderWmid__, __ReceiverWmid__);
            // Runs only on the normal path, undoing the DepthStep taken at the start.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 612, 618, 414, 219, 168
