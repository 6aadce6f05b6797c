/*
 * Converts a token-login request, a Guid token plus a nested vendor check, to and from a two-entry
 * MessagePack map. Serialize writes both keys in a fixed order, with each value handled by a
 * formatter from the options' resolver. Deserialize takes the keys in any order, skips keys it
 * does not recognise, and builds the model through its constructor.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// MessagePack formatter of Swagger.Model.TalvoTorWebModelsLoginTokenLoginModel
    /// </summary>
    public sealed class TalvoTorWebModelsLoginTokenLoginModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsLoginTokenLoginModel>
    {
        /// <summary>
        /// Each array is a one-byte prefix plus the key bytes; Serialize writes the array whole,
        /// and Deserialize compares the key it reads with Slice(1).
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Token() { return new byte[6] { 165, 84, 111, 107, 101, 110 }; }
        private static ReadOnlySpan<byte> GetSpan_VendorCheck() { return new byte[12] { 171, 86, 101, 110, 100, 111, 114, 67, 104, 101, 99, 107 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsLoginTokenLoginModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The header count of 2 must match the pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Token());
            // Token is a Guid here, so it goes through the resolver's Guid formatter rather than
            // the string formatter.
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.Token, options);
            writer.WriteRaw(GetSpan_VendorCheck());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Serialize(ref writer, value.VendorCheck, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsLoginTokenLoginModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This raises the depth and throws past the configured limit; the nested vendor
            // check's own reading goes through the same guard.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Token is nullable while reading so that an absent key can be replaced by a default
            // at construction time.
            global::System.Guid? __Token__ = default(global::System.Guid?);
            global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel __VendorCheck__ = default(global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        // The 5-byte key is matched by comparing GetKey's packed unsigned integer
                        // with a constant.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 474147942228uL)
                        {
                            __Token__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 11:
                        // The 11-byte key is compared byte by byte against the array after its
                        // prefix.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_VendorCheck().Slice(1)))
                        {
                            __VendorCheck__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Unrecognised keys have their values skipped, so the loop stays on entry
                // boundaries.
                reader.Skip();
            }

            // A missing Token becomes Guid.Empty through ?? default, and a missing VendorCheck
            // stays null.
            global::IO.Swagger.Model.TalvoTorWebModelsLoginTokenLoginModel ____result = new global::IO.Swagger.Model.TalvoTorWebModelsLoginTokenLoginModel((__Token__ ?? default(global::System.Guid)), __VendorCheck__);
            reader.Depth--;
            return ____result;
        }
    }

}
