/*
 * Converts a feed item model to and from a MessagePack map with three string-keyed entries.
 * Serialize writes each key as pre-encoded bytes and hands each value to a formatter from the
 * options' resolver. The Id value is the exception and goes straight to the writer. Deserialize
 * reads the entries in any order, picks each field first by key length and then by a computed key,
 * and builds the model through its constructor once the whole map is consumed. Both directions
 * must use resolvers that agree on the enum and data formatters.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;

    public sealed class TalvoTorWebModelsCaldeTorFeedItemModelFormatter : MessagePack.Formatters.IMessagePackFormatter<TalvoTorWebModelsCaldeTorFeedItemModel>
    {

        /// <summary>
        /// Each span is a complete encoded map key, header byte included, so Serialize can copy it
        /// with WriteRaw instead of encoding the string on every call.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Type() { return new byte[] {164, 84, 121, 112, 101}; }
        private static ReadOnlySpan<byte> GetSpan_Id() { return new byte[] {162, 73, 100}; }
        private static ReadOnlySpan<byte> GetSpan_Data() { return new byte[] {164, 68, 97, 116, 97}; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsCaldeTorFeedItemModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below. Adding or removing
            // a field without updating it produces a map that readers misparse.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum>().Serialize(ref writer, value.Type, options);

            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);

            writer.WriteRaw(GetSpan_Data());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel>().Serialize(ref writer, value.Data, options);

        }

        public TalvoTorWebModelsCaldeTorFeedItemModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the maximum depth set in
            // the options. The Depth decrement before returning balances it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            var __Type__ = default(TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum);
            var __Id__ = default(int);
            var __Data__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel);

            for (int i = 0; i < length; i++)
            {
                // Keys arrive as raw UTF-8 bytes. Any key that is not matched falls through to
                // FAIL, where the value after it is skipped. A missing key leaves its local at its
                // default (0 for Id, null for Data), and a repeated key overwrites the earlier
                // value.
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // Two fields have four-byte keys, so the computed key decides between
                        // them. A four-byte key matching neither is skipped.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1635017028UL:
                                __Data__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemDataModel>().Deserialize(ref reader, options);
                                continue;
                            case 1701869908UL:
                                __Type__ = formatterResolver.GetFormatterWithVerify<TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 2:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = reader.ReadInt32();
                        continue;
                }
            }

            // The constructor takes Id first rather than following the wire order of Type, Id,
            // Data. Keep this argument list in step with the constructor's parameters when fields
            // change.
            var ____result = new TalvoTorWebModelsCaldeTorFeedItemModel(__Id__, __Type__, __Data__);
            reader.Depth--;
            return ____result;
        }
    }
}
