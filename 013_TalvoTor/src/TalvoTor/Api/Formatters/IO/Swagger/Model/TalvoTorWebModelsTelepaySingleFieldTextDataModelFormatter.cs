/*
 * Converts the single-field text model to and from a MessagePack map with two string entries,
 * Footer and Header. Serialize always writes both entries in a fixed order, using key bytes that
 * are already encoded. Deserialize accepts the entries in any order. It matches each key first by
 * its length and then by its packed value, and passes the collected strings to the model's
 * constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepaySingleFieldTextDataModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel>
    {

        /// <summary>
        /// Slice(1) in the other formatters compares the rest of such a span with the key text read
        /// back, so the leading byte comes before the text and WriteRaw emits the whole key at
        /// once.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Footer() => new byte[] { 166, 70, 111, 111, 116, 101, 114 };
        private static ReadOnlySpan<byte> GetSpan_Header() => new byte[] { 166, 72, 101, 97, 100, 101, 114 };
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below. If an entry is
            // added without raising it, a reader would take the extra pair as the start of
            // whatever follows.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Footer());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Footer, options);
            writer.WriteRaw(GetSpan_Header());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Header, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the options' maximum is
            // passed. The Depth decrement before returning undoes it, so the two calls must stay
            // paired on every successful path.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int propertyCount = reader.ReadMapHeader();
            string __Footer__ = default(string);
            string __Header__ = default(string);
            
            // Keys may arrive in any order. A key seen twice keeps its last value, and a key never
            // seen leaves its local null. For example, a map holding only Header yields a model
            // with a null Footer.
            for (int i = 0; i < propertyCount; i++)
            {
                ReadOnlySpan<byte> stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // Only six-byte keys can match here. Any other key, and any six-byte key whose
                // packed value fits neither constant, is skipped together with its value, so the
                // next read lands on the following key.
                switch (stringKey.Length)
                {
                    case 6:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 125779801367880UL:
                                __Header__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 125780070723398UL:
                                __Footer__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel(__Footer__, __Header__);
            reader.Depth--;
            return ____result;
        }
    }

}
