/*
 * Converts the create-template model to and from a MessagePack map keyed by strings. Serialize
 * writes six key/value pairs in a fixed order. Deserialize accepts the keys in any order and
 * matches each one first by length and then by its bytes. It gathers the values in locals that
 * feed the model's constructor. Unknown keys have their values skipped, and absent keys leave
 * their locals at their defaults. Nested values go through formatters taken from options.Resolver,
 * so the parameter list type needs a formatter that the resolver can supply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayCreateTemplateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayCreateTemplateModel>
    {

        /// <summary>
        /// Each helper returns the exact bytes written before one value. WriteRaw emits all of
        /// them, while Deserialize compares the read key against Slice(1), which leaves out the
        /// first byte.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Account() { return new byte[8] { 167, 65, 99, 99, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Category() { return new byte[9] { 168, 67, 97, 116, 101, 103, 111, 114, 121 }; }
        private static System.ReadOnlySpan<byte> GetSpan__Params() { return new byte[8] { 167, 95, 80, 97, 114, 97, 109, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Parameters() { return new byte[11] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayCreateTemplateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes nil, which Deserialize turns back into null through TryReadNil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the six pairs written below; otherwise a reader would take
            // later data as keys or values of this map.
            writer.WriteMapHeader(6);

            writer.WriteRaw(GetSpan_Amount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Name()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Account()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
            // Category is written as a plain integer without the resolver, and Deserialize reads
            // it back with ReadInt32 to match.
            writer.WriteRaw(GetSpan_Category()); writer.Write(value.Category);
            // _Params and Parameters share one list type under separate keys, so each list keeps
            // its own entry in the map.
            writer.WriteRaw(GetSpan__Params()); formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Serialize(ref writer, value._Params, options);
            writer.WriteRaw(GetSpan_Parameters()); formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Serialize(ref writer, value.Parameters, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayCreateTemplateModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's depth against the security limit in options; the Depth
            // decrement before returning undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop runs once per key/value pair. A repeated key simply overwrites the earlier
            // value in its local.
            var length = reader.ReadMapHeader();
            // When keys are missing, Amount and Category stay 0, and the strings and lists stay
            // null.
            var __Amount__ = default(decimal);
            var __Name__ = default(string);
            var __Account__ = default(string);
            var __Category__ = default(int);
            var ___Params__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>);
            var __Parameters__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>);

            for (int i = 0; i < length; i++)
            {
                // The key span is compared below with the helper bytes minus their first byte.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length narrows the candidates cheaply, and each case then confirms
                // the exact key before it reads a value.
                switch (stringKey.Length)
                {
                    // Skipping the whole value keeps the reader positioned on the next key.
                    // Without it, the value's bytes would be read as a key.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 6:
                        // GetKey turns the key bytes into a ulong that is compared with this
                        // field's constant; any other result goes to FAIL.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) { goto FAIL; }

                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) { goto FAIL; }

                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // Two accepted keys have this length, so an inner switch on GetKey chooses
                        // Account or _Params and sends anything else to FAIL.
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
                        // This key is checked with a full byte comparison against the Parameters
                        // helper, with its first byte removed.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Parameters().Slice(1))) { goto FAIL; }

                        __Parameters__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Deserialize(ref reader, options);
                        continue;
                }

            }

            // The six locals are passed in this fixed order, which has to follow the constructor's
            // parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayCreateTemplateModel(__Amount__, __Name__, __Account__, __Category__, ___Params__, __Parameters__);
            reader.Depth--;
            return ____result;
        }
    }

}
