/*
 * Converts a payment template to and from a MessagePack map keyed by property name. Serialize
 * writes eight entries: the id, contractor, category and immutable flag go directly to the writer,
 * and the account, name, amount and parameter list go through the options' resolver. Deserialize
 * accepts the entries in any order, recognizes each key by its length and then its bytes, and
 * skips all others. It then passes the eight collected values to the template's constructor. The
 * depth counter raised on entry is lowered just before the result is returned.
 */
using MessagePack;
using MessagePack.Formatters;
using System.Collections.Generic;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    
    public sealed class TalvoTorWebModelsTelepayPaymentTemplateFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentTemplate>
    {
        

        /// <summary>
        /// Each span holds a full MessagePack key including its leading header byte, which
        /// Serialize writes raw. Deserialize compares only the bytes after that header.
        /// </summary>
        static System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        static System.ReadOnlySpan<byte> GetSpan_Account() => new byte[] { 167, 65, 99, 99, 111, 117, 110, 116 };
        static System.ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        static System.ReadOnlySpan<byte> GetSpan_Contractor() => new byte[] { 170, 67, 111, 110, 116, 114, 97, 99, 116, 111, 114 };
        static System.ReadOnlySpan<byte> GetSpan_Category() => new byte[] { 168, 67, 97, 116, 101, 103, 111, 114, 121 };
        static System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        static System.ReadOnlySpan<byte> GetSpan_Parameters() => new byte[] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 };
        static System.ReadOnlySpan<byte> GetSpan_Immutable() => new byte[] { 169, 73, 109, 109, 117, 116, 97, 98, 108, 101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentTemplate value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This count must equal the eight pairs written below, or a reader would fall out of
            // step with the data that follows the map.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_Id());
            // Id is a long written directly, and Deserialize reads it back with ReadInt64.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Account());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Contractor());
            writer.Write(value.Contractor);
            writer.WriteRaw(GetSpan_Category());
            writer.Write(value.Category);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Parameters());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Serialize(ref writer, value.Parameters, options);
            writer.WriteRaw(GetSpan_Immutable());
            writer.Write(value.Immutable);
        }

        /// <summary>
        /// Returns null for nil. Keys absent from the input leave their defaults, for example Id 0,
        /// Name null, Amount 0 and Immutable false.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentTemplate Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth and throws past the configured maximum. The decrement
            // before the return undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Id__ = default(long);
            var __Account__ = default(string);
            var __Name__ = default(string);
            var __Contractor__ = default(int);
            var __Category__ = default(int);
            var __Amount__ = default(decimal);
            var __Parameters__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>);
            var __Immutable__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                // Reads the key as raw bytes, after which the reader sits on that key's value.
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unknown or mismatched keys land here, and their values are skipped so the
                    // reader stays on the next key.
                    FAIL:
                        reader.Skip();
                        continue;
                    // The two-, four-, six-, seven- and eight-byte keys each fit in a single
                    // GetKey chunk, so one integer comparison checks the whole key.
                    case 2:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;
                        __Id__ = reader.ReadInt64();
                        continue;
                    case 7:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772547957449537UL) goto FAIL;
                        __Account__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL) goto FAIL;
                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        // Ten-byte keys need two chunks: the first eight bytes choose between
                        // Parameters and Contractor, and the remaining two confirm the choice.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7310579615589884240UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29554UL) goto FAIL;
                                __Parameters__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Deserialize(ref reader, options);
                                continue;
                            case 8386654075301556035UL:
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29295UL) goto FAIL;
                                // Contractor and Category are 32-bit integers read directly, and
                                // Immutable below is read as a boolean.
                                __Contractor__ = reader.ReadInt32();
                                continue;
                            default: goto FAIL;
                        }

                    case 8:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8751179515808735555UL) goto FAIL;
                        __Category__ = reader.ReadInt32();
                        continue;
                    case 6:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) goto FAIL;
                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        // Nine bytes exceed one chunk, and this is the only key of that length, so
                        // it is compared whole against its span minus the header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Immutable().Slice(1))) goto FAIL;
                        __Immutable__ = reader.ReadBoolean();
                        continue;
                }
            }

            // The constructor receives the eight values in parameter order, so any reordering of
            // its parameters must be mirrored here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentTemplate(__Id__, __Account__, __Name__, __Contractor__, __Category__, __Amount__, __Parameters__, __Immutable__);
            // Balances the DepthStep taken on entry.
            reader.Depth--;
            return ____result;
        }
    }
    
}
