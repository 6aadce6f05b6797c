/*
 * Converts the QR-code creation result to and from a one-entry MessagePack map carrying a redirect
 * URL string. Serialize emits the pre-encoded key from GetSpan_RedirectUrl, followed by the string
 * as written by the resolver's string formatter. Deserialize scans the map and accepts only an
 * 11-byte key equal to that same span without its header byte. It passes the value to the model's
 * constructor and skips every other entry. A map without the key, or with a nil value, yields a
 * model whose URL is null.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
	    using global::System;
	    using System.Buffers;
	    using global::IO.Swagger.Client;
		using global::IO.Swagger.Model;


    public sealed class TalvoTorWebModelsSbpCreateQrCodeResultModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeResultModel>
    {
        /// <summary>
        /// Serialize writes all of these bytes, including the leading string header. Deserialize
        /// compares against Slice(1), because ReadStringSpan returns only the key's text bytes.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_RedirectUrl() { return new byte[] { 171, 82, 101, 100, 105, 114, 101, 99, 116, 85, 114, 108 }; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeResultModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Must match the single key/value pair written below.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_RedirectUrl());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.RedirectUrl, options);
        }

        public  global::IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeResultModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts this map against the security depth limit; the Depth-- before returning
            // undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __RedirectUrl__ = default(string);

            // Runs once per declared map entry. An empty map skips the loop and returns a model
            // with a null URL.
            for (int i = 0; i < length; i++)
            {
                var ____key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (____key.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;

                    case 11:
                    // SequenceEqual compares bytes exactly, so a key that differs only in letter
                    // case is treated as unknown and its value skipped.
                    if(!global::System.MemoryExtensions.SequenceEqual<byte>(____key, GetSpan_RedirectUrl().Slice(1))) goto FAIL;
                    __RedirectUrl__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                    break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeResultModel(__RedirectUrl__);
            reader.Depth--;
            return ____result;
        }
    }

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
