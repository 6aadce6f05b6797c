/*
 * Converts a payment status result to and from a MessagePack map keyed by property name. Serialize
 * writes a thirteen-entry map whose keys are copied from pre-encoded byte spans. Lists, strings
 * and decimals are passed to formatters from the options' resolver, while the three flags and the
 * contractor id are written directly. Deserialize reads entries in any order, matches each key
 * first by its length and then by its bytes, stores the value in a local and skips keys it does
 * not recognize. It then passes all thirteen locals to the model's constructor, and lowers the
 * depth counter it raised on entry just before returning.
 */
using MessagePack;
using MessagePack.Formatters;
using System.Collections.Generic;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    
    public sealed class TalvoTorWebModelsTelepayPaymentStatusResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult>
    {
        

        /// <summary>
        /// Each span is a complete MessagePack string key with its header byte, so Serialize can
        /// copy it with WriteRaw instead of encoding the name every time. Deserialize compares
        /// against Slice(1), the same bytes without that leading header byte, because
        /// ReadStringSpan returns only the key's content. Returning a constant byte array as
        /// ReadOnlySpan&lt;byte&gt; lets these helpers run without allocating.
        /// </summary>
        static System.ReadOnlySpan<byte> GetSpan_Agreements() => new byte[] { 170, 65, 103, 114, 101, 101, 109, 101, 110, 116, 115 };
        static System.ReadOnlySpan<byte> GetSpan_Parameters() => new byte[] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 };
        static System.ReadOnlySpan<byte> GetSpan_NextForm() => new byte[] { 168, 78, 101, 120, 116, 70, 111, 114, 109 };
        static System.ReadOnlySpan<byte> GetSpan_Account() => new byte[] { 167, 65, 99, 99, 111, 117, 110, 116 };
        static System.ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };
        static System.ReadOnlySpan<byte> GetSpan_TopupAmount() => new byte[] { 171, 84, 111, 112, 117, 112, 65, 109, 111, 117, 110, 116 };
        static System.ReadOnlySpan<byte> GetSpan_TopupFee() => new byte[] { 168, 84, 111, 112, 117, 112, 70, 101, 101 };
        static System.ReadOnlySpan<byte> GetSpan_PayAmount() => new byte[] { 169, 80, 97, 121, 65, 109, 111, 117, 110, 116 };
        static System.ReadOnlySpan<byte> GetSpan_PayeeAccount() => new byte[] { 172, 80, 97, 121, 101, 101, 65, 99, 99, 111, 117, 110, 116 };
        static System.ReadOnlySpan<byte> GetSpan_NextFormRequired() => new byte[] { 176, 78, 101, 120, 116, 70, 111, 114, 109, 82, 101, 113, 117, 105, 114, 101, 100 };
        static System.ReadOnlySpan<byte> GetSpan_CheckStatusRequired() => new byte[] { 179, 67, 104, 101, 99, 107, 83, 116, 97, 116, 117, 115, 82, 101, 113, 117, 105, 114, 101, 100 };
        static System.ReadOnlySpan<byte> GetSpan_SelectCurrencyRequired() => new byte[] { 182, 83, 101, 108, 101, 99, 116, 67, 117, 114, 114, 101, 110, 99, 121, 82, 101, 113, 117, 105, 114, 101, 100 };
        static System.ReadOnlySpan<byte> GetSpan_ContractorId() => new byte[] { 172, 67, 111, 110, 116, 114, 97, 99, 116, 111, 114, 73, 100 };

        /// <summary>
        /// Writes null as MessagePack nil. Otherwise it writes all thirteen properties in a fixed
        /// order, each as a raw key followed by its value.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count must equal the key/value pairs written below. If a pair were added
            // without raising 13, a reader would stop after 13 pairs and misread the leftover
            // bytes as whatever comes next in the stream.
            writer.WriteMapHeader(13);
            writer.WriteRaw(GetSpan_Agreements());
            // Lists, strings and decimals are delegated to the formatter the resolver returns.
            // GetFormatterWithVerify throws if no formatter is registered for the type.
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayAgreement>>().Serialize(ref writer, value.Agreements, options);
            writer.WriteRaw(GetSpan_Parameters());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Serialize(ref writer, value.Parameters, options);
            writer.WriteRaw(GetSpan_NextForm());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlDataModel>>().Serialize(ref writer, value.NextForm, options);
            writer.WriteRaw(GetSpan_Account());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_TopupAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.TopupAmount, options);
            writer.WriteRaw(GetSpan_TopupFee());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.TopupFee, options);
            writer.WriteRaw(GetSpan_PayAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PayAmount, options);
            writer.WriteRaw(GetSpan_PayeeAccount());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PayeeAccount, options);
            writer.WriteRaw(GetSpan_NextFormRequired());
            // The three flags and ContractorId are primitives, so they are written straight to the
            // writer without a formatter lookup.
            writer.Write(value.NextFormRequired);
            writer.WriteRaw(GetSpan_CheckStatusRequired());
            writer.Write(value.CheckStatusRequired);
            writer.WriteRaw(GetSpan_SelectCurrencyRequired());
            writer.Write(value.SelectCurrencyRequired);
            writer.WriteRaw(GetSpan_ContractorId());
            writer.Write(value.ContractorId);
        }

        /// <summary>
        /// Rebuilds the model from a map and returns null for nil. A property whose key is absent
        /// keeps the default assigned below: null for lists and strings, zero for numbers, false
        /// for flags.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once it passes the options' maximum nesting
            // depth. The matching decrement comes just before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // length is the entry count declared by the input, not 13, so both extra and missing
            // keys are tolerated.
            var length = reader.ReadMapHeader();
            var __Agreements__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayAgreement>);
            var __Parameters__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>);
            var __NextForm__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlDataModel>);
            var __Account__ = default(string);
            var __FromPurse__ = default(string);
            var __TopupAmount__ = default(decimal);
            var __TopupFee__ = default(decimal);
            var __PayAmount__ = default(decimal);
            var __PayeeAccount__ = default(string);
            var __NextFormRequired__ = default(bool);
            var __CheckStatusRequired__ = default(bool);
            var __SelectCurrencyRequired__ = default(bool);
            var __ContractorId__ = default(int);

            // Keys may arrive in any order, and a repeated key is overwritten by the value read
            // last. For example, a three-entry map holding Account, an unknown key, then Account
            // again runs three iterations: it skips the unknown value and keeps the second
            // Account.
            for (int i = 0; i < length; i++)
            {
                // Reads the key as raw UTF-8 bytes without allocating a string, and leaves the
                // reader positioned at that key's value.
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on byte length first narrows each key to at most two candidates before
                // any bytes are compared.
                switch (stringKey.Length)
                {
                    default:
                    // Every mismatch jumps here, and Skip consumes the value that follows the
                    // unrecognized key. That way the next iteration starts on a key; without the
                    // skip, the value would be read as the next key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 10:
                        // GetKey consumes up to eight bytes of stringKey as one integer and
                        // advances the span. For these ten-byte keys, the outer switch picks a
                        // candidate by the first eight bytes and the inner check compares the
                        // remaining two.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7310579615589884240UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29554UL) goto FAIL;
                                __Parameters__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Deserialize(ref reader, options);
                                continue;
                            case 7954884599080970049UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29556UL) goto FAIL;
                                __Agreements__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayAgreement>>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 8:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7306323419299082068UL:
                                __TopupFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7886488245871600974UL:
                                __NextForm__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlDataModel>>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 7:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772547957449537UL) goto FAIL;
                        __Account__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7959390431487811920UL:
                                // After the eight-byte chunk, only one byte of this nine-byte key
                                // remains, so it is compared directly.
                                if (stringKey[0] != 116) goto FAIL;
                                __PayAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8318840450000581190UL:
                                if (stringKey[0] != 101) goto FAIL;
                                __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 11:
                        // This length has a single candidate key, which is longer than one chunk,
                        // so the whole key is compared against its span minus the header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_TopupAmount().Slice(1))) goto FAIL;
                        __TopupAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8386654075301556035UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1682535023UL) goto FAIL;
                                // ContractorId is read straight as a 32-bit integer, and a stored
                                // value outside that range throws instead of being truncated.
                                __ContractorId__ = reader.ReadInt32();
                                continue;
                            case 7161639736199176528UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1953396079UL) goto FAIL;
                                __PayeeAccount__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 16:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_NextFormRequired().Slice(1))) goto FAIL;
                        // The three flags are read as MessagePack booleans, with no formatter
                        // lookup.
                        __NextFormRequired__ = reader.ReadBoolean();
                        continue;
                    case 19:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CheckStatusRequired().Slice(1))) goto FAIL;
                        __CheckStatusRequired__ = reader.ReadBoolean();
                        continue;
                    case 22:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SelectCurrencyRequired().Slice(1))) goto FAIL;
                        __SelectCurrencyRequired__ = reader.ReadBoolean();
                        continue;
                }
            }

            // All thirteen values go through the constructor, so this argument order must match
            // its parameter order. Keys missing from the input arrive here as the defaults set
            // above.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult(__Agreements__, __Parameters__, __NextForm__, __Account__, __FromPurse__, __TopupAmount__, __TopupFee__, __PayAmount__, __PayeeAccount__, __NextFormRequired__, __CheckStatusRequired__, __SelectCurrencyRequired__, __ContractorId__);
            // Balances the earlier DepthStep so that the caller's later reads see the correct
            // nesting depth.
            reader.Depth--;
            return ____result;
        }
    }
    
}
