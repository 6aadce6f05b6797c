/*
 * Converts a grouped feed item view model to and from a four-entry MessagePack map with string
 * keys. Serialize writes each pre-encoded key span followed by the value from the resolver's
 * formatter for that property. Deserialize accepts the entries in any order and recognizes keys by
 * length plus an AutomataKeyGen value. The single 11-byte key is matched instead by comparing its
 * bytes with the same span Serialize writes. Unknown keys are skipped, and the model is built
 * through its constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorFeedItemGroupedViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel>
    {
        /// <summary>
        /// Each span is a complete encoded key, including its leading header byte.
        /// GetSpan_Attachments is read by Deserialize as well, so changing it affects both
        /// directions.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Attachments() => new byte[] { 171, 65, 116, 116, 97, 99, 104, 109, 101, 110, 116, 115 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Icons() => new byte[] { 165, 73, 99, 111, 110, 115 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Members() => new byte[] { 167, 77, 101, 109, 98, 101, 114, 115 };

        /// <summary>
        /// A null model is written as nil. Otherwise all four properties are written through
        /// resolver formatters, so every nested type must be registered with the options' resolver.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver        ;
            // Must equal the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Type());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum>(formatterResolver).Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Attachments());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>>(formatterResolver).Serialize(ref writer, value.Attachments, options);
            writer.WriteRaw(GetSpan_Icons());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>>(formatterResolver).Serialize(ref writer, value.Icons, options);
            writer.WriteRaw(GetSpan_Members());            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel>(formatterResolver).Serialize(ref writer, value.Members, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth and throws when the security limit is exceeded;
            // reader.Depth is lowered again before returning.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel> __Attachments__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel> __Icons__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>);
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel __Members__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel);

            // Each pass consumes one key and its value, either by reading it into a local or by
            // skipping it, which keeps the reader aligned on the next key.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701869908UL)
                        {
                            __Type__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 495774032713UL)
                        {
                            __Icons__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 32495402090325325UL)
                        {
                            __Members__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 11:
                        // Slice(1) drops the span's leading header byte, leaving only the name
                        // bytes that ReadStringSpan returns. An exact byte comparison then
                        // replaces the two-chunk GetKey test used for long keys in the feed item
                        // formatter.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Attachments().Slice(1)))
                        {
                            __Attachments__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorAttachmentViewModel>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Discards the value of any key this formatter does not recognize, including
                // nested content.
                reader.Skip();
            }

            // A key missing from the input passes its default, null or the enum's default, and a
            // repeated key passes its last value.
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel(__Type__, __Attachments__, __Icons__, __Members__);
            // Restores the depth raised by DepthStep.
            reader.Depth--;
            return ____result;
        }
    }
}
