/*
 * Converts a customer bill to and from a MessagePack map keyed by strings. Serialize writes eight
 * key/value pairs, each as fixed key bytes followed by the value. Deserialize reads the pairs in
 * any order, finds the field by key length and confirms it by comparing the key bytes. It then
 * builds the bill from the collected locals through its constructor. Keys that don't match have
 * their values skipped, and fields that are absent keep their defaults. The string, decimal,
 * DateTime and list values use formatters from options.Resolver, while both integer fields are
 * written and read directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepayCustomerBillFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayCustomerBill>
    {

        /// <summary>
        /// Each helper's bytes are written whole before a value. The deserializer compares keys
        /// against the same bytes with the first one removed, so a helper and its matching case
        /// have to change together.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Account() { return new byte[8] { 167, 65, 99, 99, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[12] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Added() { return new byte[6] { 165, 65, 100, 100, 101, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_ContractorId() { return new byte[13] { 172, 67, 111, 110, 116, 114, 97, 99, 116, 111, 114, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Parameters() { return new byte[11] { 170, 80, 97, 114, 97, 109, 101, 116, 101, 114, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayCustomerBill value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null bill is written as nil, and Deserialize returns null when it reads nil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The eight in the header must match the number of pairs written below, or a reader
            // would misalign the data that follows.
            writer.WriteMapHeader(8);

            writer.WriteRaw(GetSpan_Account()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Account, options);
            writer.WriteRaw(GetSpan_Currency()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_Description()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_Amount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            // Added goes through the resolver's DateTime formatter, so its encoding depends on the
            // resolver in options.
            writer.WriteRaw(GetSpan_Added()); formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Added, options);
            // ContractorId and Id are written as plain integers, and Deserialize reads both with
            // ReadInt32.
            writer.WriteRaw(GetSpan_ContractorId()); writer.Write(value.ContractorId);
            writer.WriteRaw(GetSpan_Id()); writer.Write(value.Id);
            // The list's element type is the payment parameter, not the parameter model used by
            // the template formatters.
            writer.WriteRaw(GetSpan_Parameters()); formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Serialize(ref writer, value.Parameters, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayCustomerBill Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep increases the reader's nesting depth under the security limit, and the
            // decrement near the end restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // Each pass of the loop takes one key and its value. A key that appears twice leaves
            // the last value read.
            var length = reader.ReadMapHeader();
            var __Account__ = default(string);
            var __Currency__ = default(string);
            var __Description__ = default(string);
            // Missing fields stay at their defaults: null strings and list, a zero amount and zero
            // ids, and DateTime's default value.
            var __Amount__ = default(decimal);
            var __Added__ = default(global::System.DateTime);
            var __ContractorId__ = default(int);
            var __Id__ = default(int);
            var __Parameters__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>);

            for (int i = 0; i < length; i++)
            {
                // The key span read here is compared with the helper bytes minus their first byte.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Every accepted key here has a different length, so one constant or byte check
                // per case decides the match.
                switch (stringKey.Length)
                {
                    // Skip consumes the unmatched value, so the next pass starts on a key rather
                    // than in the middle of a value.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // GetKey produces a ulong from the key bytes for comparison with this
                        // field's constant; a mismatch goes to FAIL.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772547957449537UL) { goto FAIL; }

                        __Account__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8746956283274491203UL) { goto FAIL; }

                        __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        // Keys of this length are compared byte by byte with the Description
                        // helper, without its first byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Description().Slice(1))) { goto FAIL; }

                        __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) { goto FAIL; }

                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 431197807681UL) { goto FAIL; }

                        __Added__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        // ContractorId is also checked with a full byte comparison, after which
                        // its integer is read directly.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ContractorId().Slice(1))) { goto FAIL; }

                        __ContractorId__ = reader.ReadInt32();
                        continue;
                    case 2:
                        // This is the shortest key; its constant check guards the ReadInt32 for
                        // Id.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = reader.ReadInt32();
                        continue;
                    case 10:
                        // Parameters is matched by comparing all of its bytes, after which the
                        // list formatter reads the value.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Parameters().Slice(1))) { goto FAIL; }

                        __Parameters__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentParameter>>().Deserialize(ref reader, options);
                        continue;
                }

            }

            // The arguments follow the constructor's parameter order, so reordering fields here
            // would assign values to the wrong properties.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayCustomerBill(__Account__, __Currency__, __Description__, __Amount__, __Added__, __ContractorId__, __Id__, __Parameters__);
            reader.Depth--;
            return ____result;
        }
    }

}
