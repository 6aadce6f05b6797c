/*
 * Converts the input-mask model, which holds two strings, to and from a two-entry MessagePack map.
 * Serialize writes each prebuilt key and passes each string to the resolver's string formatter.
 * Deserialize tells the keys apart by length: the 4-byte key is checked with one GetKey value and
 * the 11-byte key byte for byte. It skips the values of unknown keys and passes both strings to
 * the constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayInputMaskModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayInputMaskModel>
    {
        /// <summary>
        /// Each span starts with one header byte that Deserialize drops with Slice(1). The
        /// expression-bodied form of GetSpan_Placeholder returns the same kind of span as the block
        /// form.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Mask() { return new byte[5] { 164, 77, 97, 115, 107 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Placeholder() => new byte[12]{171, 80, 108, 97, 99, 101, 104, 111, 108, 100, 101, 114};

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayInputMaskModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

            
            var formatterResolver = options.Resolver;
            // The count 2 must match the two key/value pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Mask());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Mask, options);
            writer.WriteRaw(GetSpan_Placeholder());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Placeholder, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayInputMaskModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil token returns null, which mirrors Serialize writing nil for a null model.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep enforces the security depth limit; the Depth-- at the end undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Mask__ = default(global::System.String);
            var __Placeholder__ = default(global::System.String);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        
                // Skip consumes the value of an unrecognised key so the next iteration reads a
                // key.
                FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // Four bytes fit in one GetKey value, so a single comparison checks the
                        // whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1802723661UL) goto FAIL;
                        __Mask__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        // The 12-byte span minus its header byte gives the 11 bytes compared here.
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Placeholder().Slice(1))) goto FAIL;
                        __Placeholder__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A key absent from the input leaves that string null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayInputMaskModel(__Mask__, __Placeholder__);

            reader.Depth--;
            return ____result;
        }
    }

}
