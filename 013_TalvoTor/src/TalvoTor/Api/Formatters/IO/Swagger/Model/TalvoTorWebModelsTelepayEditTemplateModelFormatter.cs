/*
 * Converts the edit-template model to and from a MessagePack map keyed by strings, with the same
 * six keys and value handling as the create-template formatter. Serialize writes the pairs in a
 * fixed order after a header of six. Deserialize reads them in any order, matches each key by
 * length and then by its bytes, and fills locals that go into the model's constructor. Unknown
 * keys are skipped, and missing keys leave their defaults. Nested strings, decimals and parameter
 * lists go through formatters from options.Resolver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayEditTemplateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayEditTemplateModel>
    {

        /// <summary>
        /// The helpers hold the full bytes written before each value. Matching during reads uses
        /// Slice(1), which leaves out the leading byte.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Account() { return new byte[8] { 167, 65, 99, 99, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Category() { return new byte[9] { 168, 67, 97, 116, 101, 103, 111, 114, 121 }; }
        private static System.ReadOnlySpan<byte> GetSpan__Params() { return new byte[8] { 167, 95, 80, 97, 114, 97, 109, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Parameters() { return new byte[11] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayEditTemplateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil, and reading nil gives back null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count has to stay equal to the six pairs below, or readers would misparse
            // the rest of the map.
            writer.WriteMapHeader(6);

            writer.WriteRaw(GetSpan_Amount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Name()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Account()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
            // Category is written directly as an integer, which matches the ReadInt32 used when it
            // is read.
            writer.WriteRaw(GetSpan_Category()); writer.Write(value.Category);
            // _Params and Parameters are two entries of the same list type, and each is serialized
            // on its own.
            writer.WriteRaw(GetSpan__Params()); formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Serialize(ref writer, value._Params, options);
            writer.WriteRaw(GetSpan_Parameters()); formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Serialize(ref writer, value.Parameters, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayEditTemplateModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map against the security depth limit, and the decrement before
            // the return balances it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop runs once per pair. A key that is sent twice keeps the last value read.
            var length = reader.ReadMapHeader();
            // Missing keys leave Amount and Category at 0 and the strings and lists at null.
            var __Amount__ = default(decimal);
            var __Name__ = default(string);
            var __Account__ = default(string);
            var __Category__ = default(int);
            var ___Params__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>);
            var __Parameters__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The key length picks the candidate field, and the case then checks the key's
                // bytes before it reads the value.
                switch (stringKey.Length)
                {
                    // Skipping the unmatched value keeps the reader aligned on the next key.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 6:
                        // A mismatch between GetKey's ulong and this field's constant goes to
                        // FAIL, so the value is skipped.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) { goto FAIL; }

                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) { goto FAIL; }

                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // Account and _Params both have keys of this length, so the GetKey result
                        // picks between them and sends any other result to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 32772547957449537UL:
                                __Account__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 32489887619960927UL:
                                ___Params__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8751179515808735555UL) { goto FAIL; }

                        __Category__ = reader.ReadInt32();
                        continue;
                    case 10:
                        // The ten-byte key is checked byte by byte against the Parameters helper,
                        // without its first byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Parameters().Slice(1))) { goto FAIL; }

                        __Parameters__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Deserialize(ref reader, options);
                        continue;
                }

            }

            // The locals are passed in constructor order, so any change to that order must be made
            // here as well.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayEditTemplateModel(__Amount__, __Name__, __Account__, __Category__, ___Params__, __Parameters__);
            // Restores the depth raised by DepthStep once the map has been fully read.
            reader.Depth--;
            return ____result;
        }
    }

}
