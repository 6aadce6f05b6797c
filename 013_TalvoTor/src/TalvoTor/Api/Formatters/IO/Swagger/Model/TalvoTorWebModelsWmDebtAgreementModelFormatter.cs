/*
 * Converts the agreement model, which holds a single HTML string, to and from a one-entry
 * MessagePack map.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using IO.Swagger.Client;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmDebtAgreementModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtAgreementModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAgreementModel>
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// Pre-encoded key with its header byte. Serialize writes all of it, and Deserialize
        /// compares from index 1.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_AgreementHtml() => new byte[] { 173, 65, 103, 114, 101, 101, 109, 101, 110, 116, 72, 116, 109, 108 };
        #pragma warning restore IDE1006

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAgreementModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // One pair follows, so the map header count is 1. The value goes through the
            // resolver's string formatter.
            writer.WriteMapHeader(1);
                    writer.WriteRaw(GetSpan_AgreementHtml());
        formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AgreementHtml, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAgreementModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is raised here and lowered again before returning, so nested reads elsewhere
            // see the correct level.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __AgreementHtml__ = default(string);
    
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only a 13-byte key matching the stored bytes is accepted. Other keys are
                // skipped, and if none match, AgreementHtml stays null.
                if (stringKey.Length == 13 && stringKey.SequenceEqual(GetSpan_AgreementHtml().Slice(1)))
                {
                    __AgreementHtml__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                    continue;
                }

                reader.Skip();
            }

            // The model is built only after the whole map is consumed, so the reader sits just
            // past this object when the method returns.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAgreementModel(__AgreementHtml__);
            reader.Depth--;
            return ____result;
        }
    }
}
