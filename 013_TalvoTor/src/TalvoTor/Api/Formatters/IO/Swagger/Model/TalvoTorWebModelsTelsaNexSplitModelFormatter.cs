/*
 * Converts the split model to and from a MessagePack map with five entries keyed by property name.
 * Serialize writes each key span as-is and then its value: the string and the two decimals go
 * through formatters from options.Resolver, and the two ints go straight to the writer.
 * Deserialize accepts the entries in any order. It sorts each key by byte length and then by
 * content, collects the values into locals, and builds the model only after the whole map has been
 * read.
 */
using System;
using System.Buffers;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Writes and reads TalvoTorWebModelsTelsaNexSplitModel as a MessagePack map keyed by
    /// property name. A nil value maps to null, and unknown keys are skipped.
    /// </summary>
    public sealed class TalvoTorWebModelsTelsaNexSplitModelFormatter : IMessagePackFormatter<TalvoTorWebModelsTelsaNexSplitModel>
    {
        /// <summary>
        /// Each call returns a new array holding one key exactly as WriteRaw emits it. Deserialize
        /// reuses three of these spans to match keys; ToPurse and ToAmount are matched by fixed
        /// constants instead.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_ToPurse() { return new byte[] { 167, 84, 111, 80, 117, 114, 115, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ToPurseSystemId() { return new byte[] { 175, 84, 111, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_FromAmount() { return new byte[] { 170, 70, 114, 111, 109, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ToAmount() { return new byte[] { 168, 84, 111, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ExchangeType() { return new byte[] { 172, 69, 120, 99, 104, 97, 110, 103, 101, 84, 121, 112, 101 }; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsTelsaNexSplitModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the five key/value pairs written below, or a reader would take
            // the wrong bytes as the next key or stop too early.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_ToPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
            writer.WriteRaw(GetSpan_ToPurseSystemId());
            // Ints are written straight to the writer, which picks the smallest integer encoding.
            // Deserialize reads them back with ReadInt32.
            writer.Write(value.ToPurseSystemId);
            writer.WriteRaw(GetSpan_FromAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.FromAmount, options);
            writer.WriteRaw(GetSpan_ToAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ToAmount, options);
            writer.WriteRaw(GetSpan_ExchangeType());
            writer.Write(value.ExchangeType);
        }

        public TalvoTorWebModelsTelsaNexSplitModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // TryReadNil consumes a nil and returns null before DepthStep runs, so this path needs
            // no matching Depth--.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once the limit in options.Security is
            // passed. The Depth-- before the return balances it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A key missing from the input leaves its default: ToPurse is null and the numbers are
            // zero. A key that appears twice keeps its last value.
            var __ToPurse__ = default(string);
            var __ToPurseSystemId__ = default(int);
            var __FromAmount__ = default(decimal);
            var __ToAmount__ = default(decimal);
            var __ExchangeType__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys are switched on byte length first, so each key gets at most one content
                // check. For example, a two-entry map holding ToAmount and an extra four-byte key
                // sends the first entry to case 8, where the constant matches. The second entry
                // hits no case and falls through to Skip, so only ToAmount is set.
                switch (stringKey.Length)
                {
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28555908079447892UL)
                        {
                            __ToPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 15:
                        // Slice(1) drops the span's first byte so that the remaining bytes line up
                        // with the key bytes that ReadStringSpan returned.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ToPurseSystemId().Slice(1)))
                        {
                            // ReadInt32 throws if the stored integer does not fit in an int.
                            __ToPurseSystemId__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 10:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_FromAmount().Slice(1)))
                        {
                            __FromAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 8389772277272637268UL)
                        {
                            __ToAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ExchangeType().Slice(1)))
                        {
                            __ExchangeType__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                }

                // Unknown lengths and known lengths whose content did not match both arrive here.
                // The key is already consumed, so Skip discards only its value and leaves the
                // reader at the next key.
                reader.Skip();
            }

            // Arguments are positional, so their order must follow the constructor's parameter
            // order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexSplitModel(__ToPurse__, __ToPurseSystemId__, __FromAmount__, __ToAmount__, __ExchangeType__);
            reader.Depth--;
            return ____result;
        }
    }
}
