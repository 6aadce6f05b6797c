/*
 * Converts the user geo data model to and from a MessagePack map with two entries, Home and
 * Current. Each entry is a nested geo data object written and read by the resolver's formatter for
 * that type. Deserialize matches the four-byte and seven-byte keys by their packed values, skips
 * everything else, and hands both results to the model's constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayUserGeoDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayUserGeoData>
    {

        private static ReadOnlySpan<byte> GetSpan_Home() => new byte[] { 164, 72, 111, 109, 101 };
        private static ReadOnlySpan<byte> GetSpan_Current() => new byte[] { 167, 67, 117, 114, 114, 101, 110, 116 };
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayUserGeoData value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Two must equal the number of key/value pairs written below. Adding a location means
            // changing this count and the Deserialize switch together.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Home());
            // Both entries use the same nested formatter, so Home and Current share one layout on
            // the wire and differ only by their keys.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData>().Serialize(ref writer, value.Home, options);
            writer.WriteRaw(GetSpan_Current());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData>().Serialize(ref writer, value.Current, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayUserGeoData Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The nested geo data values are read while this depth step is in effect, so their own
            // nesting counts toward the same maximum.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int propertyCount = reader.ReadMapHeader();
            // Either location stays null if its key never appears in the map.
            global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData __Home__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData);
            global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData __Current__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData);
            
            for (int i = 0; i < propertyCount; i++)
            {
                ReadOnlySpan<byte> stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // When a key does not match, its value is skipped as well as the key itself, which
                // keeps the reader aligned on key/value pairs for the rest of the loop.
                switch (stringKey.Length)
                {
                    // Each of the two key lengths has exactly one candidate. A key of the right
                    // length with a different packed value falls to default and is skipped. For
                    // example, a seven-byte key other than Current leaves __Current__ null.
                    case 4:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701670728UL:
                                __Home__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData>().Deserialize(ref reader, options);
                                break;
                            default:
                                reader.Skip();
                                break;
                        }
                        break;
                    case 7:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 32772479289292099UL:
                                __Current__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayGeoData>().Deserialize(ref reader, options);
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

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayUserGeoData(__Home__, __Current__);
            // This balances the DepthStep above. It is reached only after every entry has been
            // read without throwing.
            reader.Depth--;
            return ____result;
        }
    }

}
