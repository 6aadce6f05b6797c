/*
 * Converts the automated loan request model to and from a five-entry MessagePack map with string
 * keys: a purse string, a decimal amount, two integers and nested security data. Serialize writes
 * every key in a fixed order, using direct writer calls for the integers and resolver formatters
 * for the string, decimal and security data. Deserialize reads keys in any order, dispatching on
 * key length and then on packed or byte-compared key contents. It keeps defaults for absent keys,
 * skips unknown ones, and builds the model through its constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using IO.Swagger.Client;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmDebtAutomateLoanRequestModelFormatter
    /// </summary>
    public sealed class TalvoTorWebModelsWmDebtAutomateLoanRequestModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAutomateLoanRequestModel>
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// Each span is the full encoded key including its header byte. The write path uses all of
        /// it, and the read path uses it minus that byte.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_Period() => new byte[] { 166, 80, 101, 114, 105, 111, 100 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_TenderId() => new byte[] { 168, 84, 101, 110, 100, 101, 114, 73, 100 };
        #pragma warning restore IDE1006
        #pragma warning disable IDE1006
        static ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };
        #pragma warning restore IDE1006

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAutomateLoanRequestModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must match the five pairs written below.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_Amount());
            // Amount goes through the resolver's decimal formatter, so its wire form depends on
            // the configured resolver rather than on a writer primitive.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Period());
            // Period and TenderId are plain ints written directly, and Deserialize reads them back
            // with ReadInt32.
            writer.Write(value.Period);
            writer.WriteRaw(GetSpan_TenderId());
            writer.Write(value.TenderId);
            writer.WriteRaw(GetSpan_SecurityData());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAutomateLoanRequestModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep here and reader.Depth-- before returning bracket this object's nesting
            // level.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent keys leave these defaults: null for the strings and security data, and 0 for
            // the amount and both integers.
            string __Purse__ = default(string);
            decimal __Amount__ = default(decimal);
            int __Period__ = default(int);
            int __TenderId__ = default(int);
            global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys of lengths 5, 6, 8 and 12 are the only candidates; any other length reaches
                // Skip at once.
                switch (stringKey.Length)
                {
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435728577872UL)
                        {
                            __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 6:
                        {
                            // Two six-byte keys share this length. Each fits entirely in one
                            // packed GetKey value, so a single equality test both tells them apart
                            // and confirms the match.
                            var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (key == 110429673252176UL)
                            {
                                __Period__ = reader.ReadInt32();
                                continue;
                            }
                            if (key == 128017765461313UL)
                            {
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            }
                        }
                        break;
                    case 8:
                        // The eight-byte key fills one packed value exactly, so no tail comparison
                        // follows.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7226432856894891348UL)
                        {
                            __TenderId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                    case 12:
                        // Twelve bytes exceed one packed value, so this key is compared byte for
                        // byte with the stored span from index 1.
                        if (stringKey.SequenceEqual(GetSpan_SecurityData().Slice(1)))
                        {
                            __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached for unknown keys or for keys of a known length that did not match; the
                // value is skipped whole.
                reader.Skip();
            }

            // Arguments follow the constructor's order, which here matches the write order. A key
            // seen twice contributes its last value.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtAutomateLoanRequestModel(__Purse__, __Amount__, __Period__, __TenderId__, __SecurityData__);
            reader.Depth--;
            return ____result;
        }
    }
}
