/*
 * Writes an escrow currency model's five properties as key/value pairs and rebuilds a model from
 * such a map. Serialize copies each prebuilt key span and then its value. Deserialize gathers
 * values into locals by key, skipping unknown keys, and builds the object at the end. Most key
 * lengths here belong to a single property, so matching is mostly one full byte comparison.
 */
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Reads and writes an escrow currency as a five-entry MessagePack map keyed by property name.
    /// Key order on the wire does not matter when reading.
    /// </summary>
    public sealed class TalvoTorWebModelsEscrowCurrencyFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsEscrowCurrency>
    {
        /// <summary>
        /// Each span is a complete encoded string key with its header byte first. Serialize writes
        /// it as is, and Deserialize compares against it without that byte.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_CurrencyId() { return new byte[]{170, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100}; }
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[]{164, 78, 97, 109, 101}; }
        private static System.ReadOnlySpan<byte> GetSpan_SpecialChar() { return new byte[]{171, 83, 112, 101, 99, 105, 97, 108, 67, 104, 97, 114}; }
        private static System.ReadOnlySpan<byte> GetSpan_Purse() { return new byte[]{165, 80, 117, 114, 115, 101}; }
        private static System.ReadOnlySpan<byte> GetSpan_RateToRub() { return new byte[]{169, 82, 97, 116, 101, 84, 111, 82, 117, 98}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsEscrowCurrency value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Must match the five pairs written below.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_CurrencyId());
            // CurrencyId is an int written directly. The other values use resolver formatters,
            // which throw if the resolver lacks one for the type.
            writer.Write(value.CurrencyId);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_SpecialChar());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.SpecialChar, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_RateToRub());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.RateToRub, options);
        }

        /// <summary>
        /// A nil value returns null; any other value must be a map, whose entries may come in any
        /// order.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsEscrowCurrency Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth against the configured nesting limit; Depth-- near the end
            // lowers it again.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // Missing keys leave their locals at 0 or null, and this count may differ from five.
            var length = reader.ReadMapHeader();
            var __CurrencyId__ = default(int);
            var __Name__ = default(global::System.String);
            var __SpecialChar__ = default(global::System.String);
            var __Purse__ = default(global::System.String);
            var __RateToRub__ = default(decimal);

            // A repeated key overwrites the earlier value. An unmatched key leads to Skip, which
            // consumes its whole value so the loop stays on key boundaries.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // These four- and five-byte keys fit in one GetKey word, so a single numeric
                    // comparison identifies each one.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435728577872UL:
                                __Purse__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 9:
                        // Lengths 9, 10 and 11 each belong to one property, so the key is checked
                        // byte for byte against its span after Slice(1) removes the header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_RateToRub().Slice(1)))
                            goto FAIL;

                        __RateToRub__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;

                    case 10:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CurrencyId().Slice(1)))
                            goto FAIL;

                        __CurrencyId__ = reader.ReadInt32();
                        continue;

                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_SpecialChar().Slice(1)))
                            goto FAIL;

                        __SpecialChar__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;

                }
            }

            // RateToRub is not a constructor argument, so the object initializer sets it after
            // construction. It always overwrites whatever the constructor left there, with 0m when
            // the key was absent.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsEscrowCurrency(__CurrencyId__, __Name__, __SpecialChar__, __Purse__) { RateToRub = __RateToRub__ };
            // Balances the DepthStep at the start of the method.
            reader.Depth--;
            return ____result;
        }
    }

}
