/*
 * Converts the file-contact model to and from a MessagePack map of five named entries: Wmid and
 * Nick as strings, and Incoming, Outgoing and Unread as ints. Serialize writes each key span
 * as-is, followed by its value; the strings go through the resolver and the ints are written
 * directly. Deserialize accepts the entries in any order. It routes each key by byte length and
 * then by the ulong that GetKey returns, skips entries it does not recognise, and builds the model
 * after the whole map is read.
 */
using System;
using System.Buffers;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Formatter for TalvoTorWebModelsWmFilesContactModel. It holds two strings and three 32-bit
    /// counters keyed by name, and unknown keys are skipped.
    /// </summary>
    public sealed class TalvoTorWebModelsWmFilesContactModelFormatter : IMessagePackFormatter<TalvoTorWebModelsWmFilesContactModel>
    {
        /// <summary>
        /// These spans are used only by Serialize. Deserialize matches all five keys by fixed
        /// constants, so changing a span alone changes the written key but not the one accepted on
        /// read.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[] { 164, 87, 109, 105, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Nick() { return new byte[] { 164, 78, 105, 99, 107 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Incoming() { return new byte[] { 168, 73, 110, 99, 111, 109, 105, 110, 103 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Outgoing() { return new byte[] { 168, 79, 117, 116, 103, 111, 105, 110, 103 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Unread() { return new byte[] { 166, 85, 110, 114, 101, 97, 100 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsWmFilesContactModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the five pairs written below.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Nick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nick, options);
            writer.WriteRaw(GetSpan_Incoming());
            // The three counters are written straight to the writer as ints and are read back with
            // ReadInt32.
            writer.Write(value.Incoming);
            writer.WriteRaw(GetSpan_Outgoing());
            writer.Write(value.Outgoing);
            writer.WriteRaw(GetSpan_Unread());
            writer.Write(value.Unread);
        }

        public TalvoTorWebModelsWmFilesContactModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth against the limit in options.Security; it is lowered again
            // before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Wmid__ = default(string);
            var __Nick__ = default(string);
            // A counter missing from the input stays zero and a missing string stays null. A
            // repeated key overwrites the earlier value.
            var __Incoming__ = default(int);
            var __Outgoing__ = default(int);
            var __Unread__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Wmid and Nick are both four bytes long, so the nested switch on the GetKey
                    // value tells them apart. A four-byte key that matches neither breaks out to
                    // Skip.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1801677134UL:
                                __Nick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    // Incoming and Outgoing share the eight-byte length and are likewise separated
                    // by their GetKey constants.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7453010352085888585UL:
                                // ReadInt32 throws if the stored integer does not fit in an int.
                                __Incoming__ = reader.ReadInt32();
                                continue;
                            case 7453010360542721359UL:
                                __Outgoing__ = reader.ReadInt32();
                                continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 110369476603477UL)
                        {
                            __Unread__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                }

                // This runs for any unmatched key. Only the value is skipped, because the key was
                // consumed above.
                reader.Skip();
            }

            // Arguments are positional and must follow the constructor's parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesContactModel(__Wmid__, __Nick__, __Incoming__, __Outgoing__, __Unread__);
            reader.Depth--;
            return ____result;
        }
    }
}
