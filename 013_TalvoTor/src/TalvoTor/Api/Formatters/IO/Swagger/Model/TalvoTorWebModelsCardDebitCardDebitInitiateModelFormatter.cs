/*
 * Serializes the debit initiation request as a four-entry MessagePack map and restores it from
 * one. The request holds an amount, a purse, a pseudo-purse system id and a security code. The
 * amount and the two strings pass through resolver formatters, while the int id is written and
 * read directly. On reading, keys are matched by length and content in any order, unknown keys are
 * skipped, and the gathered values go to the constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    using MessagePack.Internal;

    /// <summary>
    /// Formatter for TalvoTorWebModelsCardDebitCardDebitInitiateModel, a four-entry map keyed by
    /// property name.
    /// </summary>
    public sealed class TalvoTorWebModelsCardDebitCardDebitInitiateModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardDebitCardDebitInitiateModel>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardDebitCardDebitInitiateModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            IFormatterResolver formatterResolver = options.Resolver;
            // Four pairs follow, in the same order as the locals in Deserialize, although readers
            // do not depend on that order.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_PseudoPurseSystemId());
            writer.Write(value.PseudoPurseSystemId);
            writer.WriteRaw(GetSpan_SecurityCode());
            // The security code is written like any other string; this formatter gives it no
            // special handling.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SecurityCode, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCardDebitCardDebitInitiateModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Balanced by the Depth-- before returning, so later reads at the outer level see the
            // right depth.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
                    // A missing key leaves its default: zero for the amount and the id, null for
                    // the two strings.
                    var __Amount__ = default(decimal);
                    var __Purse__ = default(string);
                    var __PseudoPurseSystemId__ = default(int);
                    var __SecurityCode__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                
                // The four key lengths all differ, so each case has a single candidate and any
                // mismatch goes to Skip.
                switch (stringKey.Length)
                {
                    case 6:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                        
                    case 5:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 435728577872UL)
                        {
                            __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                        
                    // Names longer than eight bytes are checked with SequenceEqual against the key
                    // span minus its first byte, the string header, which ReadStringSpan has
                    // already consumed.
                    case 19:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PseudoPurseSystemId().Slice(1)))
                        {
                            __PseudoPurseSystemId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                        
                    // The twelve-byte key is compared byte by byte in the same way.
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SecurityCode().Slice(1)))
                        {
                            __SecurityCode__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Skip consumes the unknown value whatever its type, so the loop stays aligned on
                // key/value pairs.
                reader.Skip();
            }

            // A map with extra or duplicate keys still builds one object; for a duplicate key, the
            // last value read wins.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardDebitCardDebitInitiateModel(__Amount__, __Purse__, __PseudoPurseSystemId__, __SecurityCode__);
            reader.Depth--;
            return ____result;
        }

        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        private static ReadOnlySpan<byte> GetSpan_PseudoPurseSystemId() => new byte[] { 179, 80, 115, 101, 117, 100, 111, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_SecurityCode() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 67, 111, 100, 101 };
    }
}
