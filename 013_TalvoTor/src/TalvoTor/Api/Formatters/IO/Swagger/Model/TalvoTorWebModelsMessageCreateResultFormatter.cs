/*
 * Converts a message-creation result to and from a MessagePack map with six entries keyed by
 * property name: SentDate, IsEditable, Subject, Text, Link and Id. Serialize writes the keys from
 * precomputed spans. It sends the date and strings through the resolver's formatters and writes
 * the flag and id directly. Deserialize accepts the entries in any order, selects a candidate
 * field by key length, confirms it by the key's bytes and skips unknown entries. It builds the
 * result through its constructor only after the whole map has been read.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

#pragma warning disable 612, 618, 414, 219, 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMessageCreateResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMessageCreateResult>
    {

        // System.DateTime SentDate
        private static System.ReadOnlySpan<byte> GetSpan_SentDate() { return new byte[9] { 168, 83, 101, 110, 116, 68, 97, 116, 101 }; }

        // System.Boolean IsEditable
        private static System.ReadOnlySpan<byte> GetSpan_IsEditable() { return new byte[11] { 170, 73, 115, 69, 100, 105, 116, 97, 98, 108, 101 }; }

        // System.String Subject
        private static System.ReadOnlySpan<byte> GetSpan_Subject() { return new byte[8] { 167, 83, 117, 98, 106, 101, 99, 116 }; }

        // System.String Text
        private static System.ReadOnlySpan<byte> GetSpan_Text() { return new byte[5] { 164, 84, 101, 120, 116 }; }

        // System.String Link
        private static System.ReadOnlySpan<byte> GetSpan_Link() { return new byte[5] { 164, 76, 105, 110, 107 }; }

        // System.Int64 Id
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMessageCreateResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Six matches the six key/value pairs written below, so the header and the writes must
            // change together.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_SentDate());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.SentDate, options);
            writer.WriteRaw(GetSpan_IsEditable());
            // Bool and long values go straight to the writer, which picks the encoding, so no
            // resolver lookup is needed for them.
            writer.Write(value.IsEditable);
            writer.WriteRaw(GetSpan_Subject());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Subject, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_Link());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Link, options);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMessageCreateResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth and throws once it passes the limit in options.Security. It is
            // undone by the decrement before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __SentDate__ = default(global::System.DateTime);
            var __IsEditable__ = default(bool);
            var __Subject__ = default(string);
            var __Text__ = default(string);
            var __Link__ = default(string);
            var __Id__ = default(long);

            // Fields absent from the map keep these starting values: null strings, false, 0 and
            // default(DateTime). An empty map yields a result built entirely from them.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        // Eight bytes fit in one GetKey number, so this single compare confirms
                        // the whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7310575041768219987UL) { goto FAIL; }

                        __SentDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        // Keys longer than eight bytes are compared whole against the stored span.
                        // Slice(1) drops its first byte, the header written ahead of the name for
                        // raw output, because stringKey holds only the key's own bytes.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_IsEditable().Slice(1))) { goto FAIL; }

                        __IsEditable__ = reader.ReadBoolean();
                        continue;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32760384526120275UL) { goto FAIL; }

                        __Subject__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        // Text and Link are both four bytes long, so one GetKey value picks
                        // between them. Any other four-byte key goes to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default:
                                goto FAIL;
                            case 1954047316UL:
                                __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1802398028UL:
                                __Link__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        // ReadInt64 accepts any integer encoding whose value fits in a long and
                        // throws otherwise.
                        __Id__ = reader.ReadInt64();
                        continue;
                }
            }

            // Each case simply assigns its local, so a duplicated key leaves the last value read.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMessageCreateResult(__SentDate__, __IsEditable__, __Subject__, __Text__, __Link__, __Id__);
            // Runs only on the normal path, restoring the depth taken by DepthStep at the start.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 612, 618, 414, 219, 168
