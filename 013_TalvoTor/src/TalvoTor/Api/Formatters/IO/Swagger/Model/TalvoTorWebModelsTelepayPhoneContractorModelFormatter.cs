/*
 * Converts a phone contractor model, holding a contractor number and an account string, to and
 * from a two-entry MessagePack map keyed by property name. Serialize writes the number directly
 * and the account through the resolver's string formatter. Deserialize accepts the two keys in
 * either order and skips any others. A missing key leaves its default, 0 or null, and the model is
 * built through its constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayPhoneContractorModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPhoneContractorModel>
    {
        

        /// <summary>
        /// Full MessagePack keys including their header byte, written raw by Serialize. Comparisons
        /// during reading drop that header byte.
        /// </summary>
        static System.ReadOnlySpan<byte> GetSpan_Contractor() => new byte[] { 170, 67, 111, 110, 116, 114, 97, 99, 116, 111, 114 };
        static System.ReadOnlySpan<byte> GetSpan_Account() => new byte[] { 167, 65, 99, 99, 111, 117, 110, 116 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPhoneContractorModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count matches the two pairs written next. Changing one without the other would
            // leave readers misaligned.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Contractor());
            writer.Write(value.Contractor);
            writer.WriteRaw(GetSpan_Account());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPhoneContractorModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the configured limit, and the depth is lowered
            // again before returning.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Contractor__ = default(int);
            var __Account__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unrecognized keys, including a name of matching length but different bytes,
                    // have their values skipped so that the loop stays on keys.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 10:
                        // The ten-byte key is compared whole against its span, while the
                        // seven-byte one below fits in a single GetKey chunk and is checked as one
                        // integer.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Contractor().Slice(1))) goto FAIL;
                        __Contractor__ = reader.ReadInt32();
                        continue;
                    case 7:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772547957449537UL) goto FAIL;
                        __Account__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPhoneContractorModel(__Contractor__, __Account__);
            reader.Depth--;
            return ____result;
        }
    }
    
}
