/*
 * Handles the credit-return initiation model, which carries a transaction id, a source purse,
 * notes, an amount and nested security data, as a five-entry MessagePack map keyed by name.
 * Serialize writes the id directly as a long and hands the other four values to formatters from
 * the options' resolver; the security data is a nested object written by its own formatter.
 * Deserialize reads the entries in any order, matches keys by length and content, skips unknown
 * ones and builds the model from the collected values.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsReturnCreditInitiateReturnCreditModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsReturnCreditInitiateReturnCreditModel>
    {
        static ReadOnlySpan<byte> GetSpan_TransId() { return new byte[] { 167, 84, 114, 97, 110, 115, 73, 100 }; }
        static ReadOnlySpan<byte> GetSpan_FromPurse() { return new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 }; }
        static ReadOnlySpan<byte> GetSpan_Notes() { return new byte[] { 165, 78, 111, 116, 101, 115 }; }
        static ReadOnlySpan<byte> GetSpan_Amount() { return new byte[] { 166, 65, 109, 111, 117, 110, 116 }; }
        static ReadOnlySpan<byte> GetSpan_SecurityData() { return new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsReturnCreditInitiateReturnCreditModel value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            var formatterResolver = options.Resolver;
            // The count must stay equal to the five pairs written below.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_TransId());
            // TransId uses the writer's own long overload, which picks the smallest integer form
            // that holds the value; reading uses ReadInt64 to match.
            writer.Write(value.TransId);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_Notes());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
            writer.WriteRaw(GetSpan_Amount());
            // The decimal goes through the resolver, so its wire form is whatever the configured
            // decimal formatter produces, and the reading side must use the same resolver.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_SecurityData());
            // The nested formatter is looked up at call time from options, so it must be
            // registered in the resolver or GetFormatterWithVerify throws.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsReturnCreditInitiateReturnCreditModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) { return null; }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __TransId__ = default(long);
            var __FromPurse__ = default(string);
            var __Notes__ = default(string);
            var __Amount__ = default(decimal);
            // Each local starts at its type's default, so a missing TransId or Amount arrives as
            // zero and a missing SecurityData as null.
            var __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 7:
                        // Keys of length seven, five and six each fit in eight bytes, so each is
                        // matched with one GetKey constant; the nine- and twelve-byte keys use
                        // byte comparison instead.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28228257793012308UL) { break; }

                        __TransId__ = reader.ReadInt64();
                        continue;
                    case 9:
                        if (!stringKey.SequenceEqual(GetSpan_FromPurse().Slice(1))) { break; }
                        __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495623368526UL) { break; }

                        __Notes__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313UL) { break; }

                        __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 12:
                        if (!stringKey.SequenceEqual(GetSpan_SecurityData().Slice(1))) { break; }
                        __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                        continue;
                }

                // Unmatched keys end here, including keys with a known length but different bytes,
                // so their values are consumed.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsReturnCreditInitiateReturnCreditModel(__TransId__, __FromPurse__, __Notes__, __Amount__, __SecurityData__);
            reader.Depth--;
            return ____result;
        }
    }
}
