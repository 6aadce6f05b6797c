/*
 * Converts a payment model to and from a three-entry MessagePack map holding a purse string, an
 * integer system id and a list of parameter models. Serialize writes the keys from cached spans in
 * a fixed order. Deserialize accepts them in any order, skips unknown keys, and passes the
 * collected values to the three-argument constructor. The parameter list is delegated to the
 * resolver's formatter for that list type. Because the formatter is fetched with
 * GetFormatterWithVerify, a resolver that cannot supply it throws instead of writing partial data.
 */
using System;
using MessagePack;
using System.Buffers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayPaymentModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentModel>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_Purse() { return new byte[6] { 165, 80, 117, 114, 115, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_SystemId() { return new byte[9] { 168, 83, 121, 115, 116, 101, 109, 73, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Parameters() { return new byte[11] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The three pairs written below must match this count for the map to be read
            // correctly.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_SystemId());
            // SystemId goes through the writer's integer overload and is read back with ReadInt32,
            // so the stored value must fit an int.
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_Parameters());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Serialize(ref writer, value.Parameters, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            // DepthStep charges this object against the nesting limit from the options, and the
            // Depth-- before returning releases it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Missing keys leave these defaults: Purse null, SystemId 0 and Parameters null.
            string __Purse__ = default(string);
            int __SystemId__ = default(int);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel> __Parameters__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The five- and eight-byte keys are matched by the integer built from their bytes.
                // The ten-byte key is compared against the Parameters span minus its first byte,
                // which leaves only the key text.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435728577872ul) goto FAIL;
                        __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Parameters().Slice(1))) goto FAIL;
                        __Parameters__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameterModel>>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226427359605520723ul) goto FAIL;
                        __SystemId__ = reader.ReadInt32();
                        continue;
                }

            }

            // All three values come from the loop, and a repeated key leaves its last value here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentModel(__Purse__, __SystemId__, __Parameters__);
            reader.Depth--;
            return ____result;
        }
    }
}
