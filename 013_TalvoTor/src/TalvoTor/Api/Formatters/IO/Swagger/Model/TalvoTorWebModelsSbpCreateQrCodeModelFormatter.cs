/*
 * Converts the QR-code creation model to and from a MessagePack map with a single decimal entry.
 * Serialize writes a one-entry map, using the key bytes from GetSpan_Amount. Deserialize walks
 * whatever map it receives, matches each key first by length and then by content, and builds the
 * model through its constructor. Both methods take the decimal formatter from options.Resolver, so
 * the amount's wire form depends on that resolver.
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


    public sealed class TalvoTorWebModelsSbpCreateQrCodeModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeModel>
    {
        /// <summary>
        /// Returns the key already encoded as a MessagePack string, including its header byte, so
        /// Serialize can copy it out with WriteRaw instead of encoding the text on every call.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[] { 166, 65, 109, 111, 117, 110, 116 }; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written after it; a new property
            // needs both a higher count and its own key/value write.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Amount());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Serialize(ref writer, value.Amount, options);
        }

        public  global::IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the limit set in the
            // security options; the matching Depth-- comes only after the model is built.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If the map lacks this key, the model is built with an amount of zero.
            decimal __Amount__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var ____key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                // Keys are bucketed by byte length. Any length other than 6, and any 6-byte key
                // with different content, goes to FAIL, where Skip discards the paired value so
                // the next key lines up. For example, with two entries, amount then a 4-byte key
                // such as Note, the first sets the amount and the second is skipped.
                switch (____key.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;

                    case 6:
                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key) != 128017765461313UL) goto FAIL;
                    // If the key occurs twice, the later value overwrites the earlier one.
                    __Amount__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Deserialize(ref reader, options);
                    break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeModel(__Amount__);
            reader.Depth--;
            return ____result;
        }
    }

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
