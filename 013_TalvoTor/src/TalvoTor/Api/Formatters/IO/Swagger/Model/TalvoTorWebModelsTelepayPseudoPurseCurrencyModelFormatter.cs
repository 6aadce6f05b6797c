/*
 * Converts a pseudo-purse currency model, made of a system id and a name, to and from a two-entry
 * MessagePack map keyed by property name. Serialize writes the id directly and the name through
 * the resolver's string formatter. Deserialize reads the keys in any order, skips unknown ones,
 * and keeps 0 or null for any key that is not present.
 */
using MessagePack;
using MessagePack.Formatters;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayPseudoPurseCurrencyModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel>
    {
        

        /// <summary>
        /// Full MessagePack keys including their header byte, written raw by Serialize.
        /// </summary>
        static System.ReadOnlySpan<byte> GetSpan_SystemId() => new byte[] { 168, 83, 121, 115, 116, 101, 109, 73, 100 };
        static System.ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count must match the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_SystemId());
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the configured limit, and it is lowered again
            // before returning.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __SystemId__ = default(int);
            var __Name__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Values of unrecognized keys are skipped so that each iteration starts on a
                    // key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        // Both keys are eight bytes or shorter, so one GetKey chunk compares each
                        // key entirely.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226427359605520723UL) goto FAIL;
                        __SystemId__ = reader.ReadInt32();
                        continue;
                    case 4:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) goto FAIL;
                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The constructor takes SystemId first, then Name, and absent keys arrive as 0 and
            // null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel(__SystemId__, __Name__);
            reader.Depth--;
            return ____result;
        }
    }
    
}
