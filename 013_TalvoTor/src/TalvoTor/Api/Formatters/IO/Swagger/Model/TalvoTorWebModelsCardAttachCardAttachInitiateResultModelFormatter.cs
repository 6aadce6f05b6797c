/*
 * Handles the card-attach initiation result as a five-entry MessagePack map. It carries a bool
 * flag, a Guid context id and two URL strings that go through the resolver, and a long id that is
 * written directly. Deserialize picks the matching strategy by key length: packed comparison for
 * 2-byte keys, chunked packed comparison for the two 11-byte URL keys, and byte-wise comparison
 * for the 9- and 25-byte keys. Unknown keys are skipped.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Buffers;
    using MessagePack;

    /// <summary>
    /// Stateless formatter; its key spans serve both as Serialize output and as byte-wise
    /// comparison targets.
    /// </summary>
    public sealed class TalvoTorWebModelsCardAttachCardAttachInitiateResultModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardAttachCardAttachInitiateResultModel>
    {

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardAttachCardAttachInitiateResultModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Five pairs follow, and the count must match them.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Is3dsConfirmationRequired());
            writer.Write(value.Is3dsConfirmationRequired);
            writer.WriteRaw(GetSpan_ContextId());
            // The Guid goes through the resolver, so its wire form comes from whichever Guid
            // formatter options supplies.
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.ContextId, options);
            writer.WriteRaw(GetSpan_RedirectUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.RedirectUrl, options);
            writer.WriteRaw(GetSpan_CallbackUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CallbackUrl, options);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCardAttachCardAttachInitiateResultModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Is3dsConfirmationRequired__ = default(bool);
            // A missing ContextId stays Guid.Empty, a missing Id stays 0, and missing URLs stay
            // null.
            var __ContextId__ = default(global::System.Guid);
            var __RedirectUrl__ = default(string);
            var __CallbackUrl__ = default(string);
            var __Id__ = default(long);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 9:
                        // The ContextId span is 10 bytes, and dropping its header byte leaves 9,
                        // matching this case's key length.
                        if (!stringKey.SequenceEqual(GetSpan_ContextId().Slice(1))) goto FAIL;

                        __ContextId__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                        continue;
                    case 2:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 25673UL: // Id
                                __Id__ = reader.ReadInt64();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 11:
                        // The two 11-byte keys are matched in two steps: GetKey first takes 8
                        // bytes to tell them apart, then the remaining 3 bytes (8 + 3 = 11) are
                        // checked below.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7738135660106375491UL: // CallbackUrl
                                // Both URL keys end with the same three bytes, so both cases check
                                // against the same packed constant.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL) goto FAIL;

                                __CallbackUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8386658473162859858UL: // RedirectUrl
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL) goto FAIL;

                                __RedirectUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 25:
                        // A 25-byte key is checked byte by byte after Slice(1) removes the header
                        // from the 26-byte span.
                        if (!stringKey.SequenceEqual(GetSpan_Is3dsConfirmationRequired().Slice(1))) goto FAIL;

                        __Is3dsConfirmationRequired__ = reader.ReadBoolean();
                        continue;
                }
            }

            // Arguments follow the constructor's order, which here matches the order Serialize
            // writes the pairs.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardAttachCardAttachInitiateResultModel(__Is3dsConfirmationRequired__, __ContextId__, __RedirectUrl__, __CallbackUrl__, __Id__);
            reader.Depth--;
            return ____result;
        }
        private static System.ReadOnlySpan<byte> GetSpan_Is3dsConfirmationRequired() { return new byte[] { 185, 73, 115, 51, 100, 115, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 82, 101, 113, 117, 105, 114, 101, 100 }; }

        private static System.ReadOnlySpan<byte> GetSpan_ContextId() { return new byte[] { 169, 67, 111, 110, 116, 101, 120, 116, 73, 100 }; }

        private static System.ReadOnlySpan<byte> GetSpan_RedirectUrl() { return new byte[] { 171, 82, 101, 100, 105, 114, 101, 99, 116, 85, 114, 108 }; }

        private static System.ReadOnlySpan<byte> GetSpan_CallbackUrl() { return new byte[] { 171, 67, 97, 108, 108, 98, 97, 99, 107, 85, 114, 108 }; }

        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }
    }
}
