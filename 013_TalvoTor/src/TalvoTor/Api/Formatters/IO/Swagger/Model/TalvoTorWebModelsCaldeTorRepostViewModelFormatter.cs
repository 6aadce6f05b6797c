/*
 * Converts the repost view model to and from a MessagePack map keyed by property name, and back
 * again. Serialize writes a four-entry map using pre-encoded key bytes. It passes the enum and the
 * two nested view models to formatters taken from the options' resolver. Deserialize reads the
 * keys in any order and picks a field by key length and then by key content. It skips anything it
 * does not recognise and builds the model through its constructor. Both directions map a nil token
 * to a null model, so a null value makes the round trip.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorRepostViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel>
    {

        /// <summary>
        /// Each span holds a map key already encoded with its leading header byte. Serialize copies
        /// it as-is with WriteRaw, and Deserialize compares a read key against Slice(1), the same
        /// bytes without that header.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[5] { 164, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_OriginalDeleted() { return new byte[16] { 175, 79, 114, 105, 103, 105, 110, 97, 108, 68, 101, 108, 101, 116, 101, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DiscussBody() { return new byte[12] { 171, 68, 105, 115, 99, 117, 115, 115, 66, 111, 100, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_EventBody() { return new byte[10] { 169, 69, 118, 101, 110, 116, 66, 111, 100, 121 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes a single nil token, which Deserialize turns back into null
            // through TryReadNil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below. If a property is
            // added here but the count is not changed, readers will misparse everything that
            // follows the map.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Type());
            // GetFormatterWithVerify throws if the resolver has no formatter for the type, so
            // every type used here must be resolvable from options.Resolver.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_OriginalDeleted());
            writer.Write(value.OriginalDeleted);
            writer.WriteRaw(GetSpan_DiscussBody());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel>().Serialize(ref writer, value.DiscussBody, options);
            writer.WriteRaw(GetSpan_EventBody());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventViewModel>().Serialize(ref writer, value.EventBody, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws past the limit set in
            // options.Security. The matching Depth-- sits just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // These defaults survive when a key is absent. For example, a map without the
            // OriginalDeleted key yields false, and one without DiscussBody yields null.
            var __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel.TypeEnum);
            var __OriginalDeleted__ = default(bool);
            var __DiscussBody__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel);
            var __EventBody__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventViewModel);

            for (int i = 0; i < length; i++)
            {
                // The switch on key length narrows the candidates first. Keys of eight bytes or
                // fewer are matched as one packed integer from GetKey, and longer keys, such as
                // the 15-, 11- and 9-byte ones here, are compared byte by byte against the cached
                // spans.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701869908UL)
                        {
                            __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel.TypeEnum>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 15:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_OriginalDeleted().Slice(1)))
                        {
                            __OriginalDeleted__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                    case 11:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_DiscussBody().Slice(1)))
                        {
                            __DiscussBody__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorDiscussDataViewModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 9:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_EventBody().Slice(1)))
                        {
                            __EventBody__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventViewModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // An unmatched key lands here, for example a 6-byte key or a 4-byte key other than
                // Type. Skip consumes its value so the next iteration starts on a key; without it,
                // that value would be read as the next key.
                reader.Skip();
            }

            // If a key repeats, the last value read wins, because each match simply overwrites the
            // local.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorRepostViewModel(__Type__, __OriginalDeleted__, __DiscussBody__, __EventBody__);
            reader.Depth--;
            return ____result;
        }
    }
}
