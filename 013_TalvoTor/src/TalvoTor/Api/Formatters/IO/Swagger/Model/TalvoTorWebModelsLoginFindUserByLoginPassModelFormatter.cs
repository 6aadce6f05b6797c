/*
 * Converts login-and-password lookup models, including a captcha key and captcha answer, to and
 * from MessagePack maps with four entries. Serialize writes Login, Password and CaptchaValue
 * through the string formatter and CaptchaKey through the Guid formatter, each after its
 * pre-encoded key. Deserialize reads entries in any order. It matches the 5-byte and 8-byte keys
 * by their packed bytes and the 10-byte and 12-byte keys by byte comparison, skips unknown keys,
 * and passes the values to the model's constructor.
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
    /// TalvoTorWebModelsLoginFindUserByLoginPassModel Formatter
    /// </summary>
    public sealed class TalvoTorWebModelsLoginFindUserByLoginPassModelFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassModel>
    {
        
        private static System.ReadOnlySpan<byte> GetSpan_Login()
        {
            return new byte[] {
                    165,
                    76,
                    111,
                    103,
                    105,
                    110};
        }
        private static System.ReadOnlySpan<byte> GetSpan_Password()
        {
            return new byte[] {
                    168,
                    80,
                    97,
                    115,
                    115,
                    119,
                    111,
                    114,
                    100};
        }
        /// <summary>
        /// The CaptchaKey and CaptchaValue spans are also used by Deserialize, with Slice(1)
        /// dropping the header byte, for exact key comparison.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_CaptchaKey()
        {
            return new byte[] {
                    170,
                    67,
                    97,
                    112,
                    116,
                    99,
                    104,
                    97,
                    75,
                    101,
                    121};
        }
        private static System.ReadOnlySpan<byte> GetSpan_CaptchaValue()
        {
            return new byte[] {
                    172,
                    67,
                    97,
                    112,
                    116,
                    99,
                    104,
                    97,
                    86,
                    97,
                    108,
                    117,
                    101};
        }
        
        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes nil; Deserialize maps nil back to null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            IFormatterResolver formatterResolver = options.Resolver;
            // The count 4 must equal the key/value pairs that follow; changing fields means
            // changing this number.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Login());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Login, options);
            writer.WriteRaw(GetSpan_Password());
            // Password is written as the model holds it, through the ordinary string formatter,
            // with no other transformation here.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Password, options);
            writer.WriteRaw(GetSpan_CaptchaKey());
            // CaptchaKey is a Guid, so it uses the resolver's Guid formatter rather than the
            // string one.
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.CaptchaKey, options);
            writer.WriteRaw(GetSpan_CaptchaValue());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CaptchaValue, options);
        }
        
        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil returns null before the depth step, so this path leaves reader.Depth unchanged.
            if (reader.TryReadNil())
            {
                return null;
            }
            
            // Raises reader.Depth and throws past the configured limit; the decrement before
            // returning restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The entry count is taken from the input. Missing keys keep the defaults below: null
            // strings and default(Guid).
            var length = reader.ReadMapHeader();
            string __Login__ = default;
            string __Password__ = default;
            System.Guid __CaptchaKey__ = default;
            string __CaptchaValue__ = default;
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        // This branch uses the inverted form: a mismatch breaks out to
                        // reader.Skip(), and a match falls through to the read and continue. The
                        // effect is the same as the if-then-continue form used for other lengths.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 474214788940UL)
                        {
                            break;
                        }
                        
                        __Login__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // An 8-byte key fits in one packed value, so a single comparison decides.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7237970109966541136UL)
                        {
                            break;
                        }
                        
                        __Password__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        // The 10-byte key is compared whole against the stored key without its
                        // header byte.
                        if (stringKey.SequenceEqual(GetSpan_CaptchaKey().Slice(1)))
                        {
                            __CaptchaKey__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 12:
                        // The 12-byte key is likewise compared byte for byte.
                        if (stringKey.SequenceEqual(GetSpan_CaptchaValue().Slice(1)))
                        {
                            __CaptchaValue__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                }
                
                // Reached only for unmatched keys; skipping their values keeps the reader on the
                // next key.
                reader.Skip();
            }
            
            // Arguments follow the constructor's parameter order; the values were matched by key,
            // so the order of entries on the wire does not matter.
            var __result = new global::IO.Swagger.Model.TalvoTorWebModelsLoginFindUserByLoginPassModel(__Login__, __Password__, __CaptchaKey__, __CaptchaValue__);
            // Undoes the DepthStep taken after the nil check.
            reader.Depth--;
            return __result;
        }
    }
}
