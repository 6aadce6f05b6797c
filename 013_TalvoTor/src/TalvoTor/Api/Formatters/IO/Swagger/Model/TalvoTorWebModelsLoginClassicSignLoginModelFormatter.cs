/*
 * Converts classic sign-in models to and from MessagePack maps with four entries. Serialize writes
 * Wmid and Sign as strings, Guid through the resolver's Guid formatter, and VendorCheck through
 * the formatter the resolver returns for the vendor-check model, so that nested object is encoded
 * by its own formatter. Deserialize matches the three 4-byte keys by their packed bytes and the
 * single 11-byte key by a byte comparison. It skips other keys and builds the model through its
 * constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;
    
    
    /// <summary>
    /// TalvoTorWebModelsLoginClassicSignLoginModel Formatter
    /// </summary>
    public sealed class TalvoTorWebModelsLoginClassicSignLoginModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsLoginClassicSignLoginModel>
    {
        
        private static System.ReadOnlySpan<byte> GetSpan_Wmid()
        {
            return new byte[] {
                    164,
                    87,
                    109,
                    105,
                    100};
        }
        private static System.ReadOnlySpan<byte> GetSpan_Sign()
        {
            return new byte[] {
                    164,
                    83,
                    105,
                    103,
                    110};
        }
        private static System.ReadOnlySpan<byte> GetSpan_Guid()
        {
            return new byte[] {
                    164,
                    71,
                    117,
                    105,
                    100};
        }
        /// <summary>
        /// Used in both directions: written raw by Serialize and, without its header byte, compared
        /// with incoming 11-byte keys by Deserialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_VendorCheck()
        {
            return new byte[] {
                    171,
                    86,
                    101,
                    110,
                    100,
                    111,
                    114,
                    67,
                    104,
                    101,
                    99,
                    107};
        }
        
        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsLoginClassicSignLoginModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil, and Deserialize returns null for it.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            IFormatterResolver formatterResolver = options.Resolver;
            // The count 4 must match the four key/value pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Sign());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Sign, options);
            writer.WriteRaw(GetSpan_Guid());
            // The Guid's wire form depends on the Guid formatter supplied by the resolver in
            // options.
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.Guid, options);
            writer.WriteRaw(GetSpan_VendorCheck());
            // VendorCheck is written as a nested value by its own formatter, which receives the
            // same options and therefore the same resolver.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Serialize(ref writer, value.VendorCheck, options);
        }
        
        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsLoginClassicSignLoginModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil returns null before DepthStep, so no decrement is needed on this path.
            if (reader.TryReadNil())
            {
                return null;
            }
            
            // Raises reader.Depth and throws past the configured limit, which bounds how deeply
            // VendorCheck values can nest.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __Wmid__ = default;
            string __Sign__ = default;
            // If the Guid key is missing, the model receives default(Guid).
            System.Guid __Guid__ = default;
            global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel __VendorCheck__ = default;
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // Three fields have 4-byte keys, and one packed value decides among them;
                        // any other 4-byte key is skipped.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871UL: 
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1684632903UL: 
                                __Guid__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                                continue;
                            case 1852270931UL: 
                                __Sign__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                    
                        break;
                    case 11:
                        // The only 11-byte key is compared byte for byte rather than in two packed
                        // steps.
                        if (stringKey.SequenceEqual(GetSpan_VendorCheck().Slice(1)))
                        {
                            // The nested formatter consumes the whole VendorCheck value, so the
                            // loop resumes at the next key.
                            __VendorCheck__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                }
                
                // Skips the value of any key not matched above.
                reader.Skip();
            }
            
            var __result = new global::IO.Swagger.Model.TalvoTorWebModelsLoginClassicSignLoginModel(__Wmid__, __Sign__, __Guid__, __VendorCheck__);
            // Restores the depth raised by DepthStep.
            reader.Depth--;
            return __result;
        }
    }
}
