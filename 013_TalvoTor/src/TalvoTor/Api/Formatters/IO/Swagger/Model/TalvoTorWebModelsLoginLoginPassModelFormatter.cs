/*
 * Converts a login-by-password request, made of Wmid, Password and a nested vendor check, to and
 * from a three-entry MessagePack map. Serialize writes the keys in a fixed order and delegates
 * each value to a formatter taken from the options' resolver. Deserialize reads keys in any order,
 * skips unknown ones, and passes whatever it collected to the model's constructor.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// MessagePack formatter of Swagger.Model.TalvoTorWebModelsLoginLoginPassModel
    /// </summary>
    public sealed class TalvoTorWebModelsLoginLoginPassModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginPassModel>
    {
        /// <summary>
        /// Each array holds a one-byte prefix and then the key's bytes; Serialize emits the whole
        /// array as the key, while Deserialize matches only against the bytes after the prefix.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_Password() { return new byte[9] { 168, 80, 97, 115, 115, 119, 111, 114, 100 }; }
        private static ReadOnlySpan<byte> GetSpan_VendorCheck() { return new byte[12] { 171, 86, 101, 110, 100, 111, 114, 67, 104, 101, 99, 107 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginPassModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // This count has to stay equal to the three pairs written below, or readers will
            // misparse the map.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Password());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Password, options);
            writer.WriteRaw(GetSpan_VendorCheck());
            // The vendor check is a nested object whose formatter comes from the resolver; when it
            // is read back, its own Deserialize passes through the same depth guard.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Serialize(ref writer, value.VendorCheck, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginPassModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This increments the reader's depth and throws past the configured limit; the
            // decrement comes right before the return.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            string __Wmid__ = default(string);
            string __Password__ = default(string);
            global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel __VendorCheck__ = default(global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys of lengths 4, 8 and 11 are candidates; a key of any other length, or one
                // that matches in length but not in bytes, ends up at the skip below.
                switch (stringKey.Length)
                {
                    case 4:
                        // The 4- and 8-byte keys are matched by comparing a packed unsigned
                        // integer from GetKey with a constant, while the 11-byte key further down
                        // is compared byte by byte.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1684630871uL)
                        {
                            __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7237970109966541136uL)
                        {
                            __Password__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 11:
                        // Slice(1) drops the prefix byte so that the comparison covers only the
                        // key's text.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_VendorCheck().Slice(1)))
                        {
                            __VendorCheck__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Skipping the value of an unrecognised key keeps the loop aligned on the next
                // key.
                reader.Skip();
            }

            // Keys that are absent leave Wmid, Password and VendorCheck null, and the constructor
            // receives them as they are; a repeated key keeps its last value.
            global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginPassModel ____result = new global::IO.Swagger.Model.TalvoTorWebModelsLoginLoginPassModel(__Wmid__, __Password__, __VendorCheck__);
            reader.Depth--;
            return ____result;
        }
    }
}
