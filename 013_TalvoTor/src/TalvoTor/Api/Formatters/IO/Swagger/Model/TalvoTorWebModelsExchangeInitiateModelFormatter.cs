/*
 * Converts an exchange request model to and from a MessagePack map keyed by field-name strings.
 * Serialize writes six key/value pairs in a fixed order, using pre-encoded key bytes followed by
 * each value. Deserialize accepts the pairs in any order. It picks the field by key length first
 * and then by key content, and skips any key it does not recognise. It collects the values in
 * locals and builds the model through its constructor once the whole map has been read.
 */
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Handles only the exchange-initiate model; the enum, string and decimal values go through
    /// formatters taken from the options' resolver, while the two integer ids are written and read
    /// directly.
    /// </summary>
    public sealed class TalvoTorWebModelsExchangeInitiateModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel>
    {
        /// <summary>
        /// Each GetSpan helper returns a complete, already-encoded map key that Serialize copies
        /// verbatim with WriteRaw; Deserialize reuses the longer ones by slicing off their first
        /// byte.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Mode() => new byte[] { 164, 77, 111, 100, 101 };

        private static ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_ToPurse() => new byte[] { 167, 84, 111, 80, 117, 114, 115, 101 };

        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };

        private static ReadOnlySpan<byte> GetSpan_FromPurseSystemId() => new byte[] { 177, 70, 114, 111, 109, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_ToPurseSystemId() => new byte[] { 175, 84, 111, 80, 117, 114, 115, 101, 83, 121, 115, 116, 101, 109, 73, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                // A null model becomes a MessagePack nil, which Deserialize turns back into null
                // through TryReadNil.
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count must equal the number of key/value pairs written below, so adding
            // or removing a field means changing this 6 as well.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Mode());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel.ModeEnum>().Serialize(ref writer, value.Mode, options);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_ToPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_FromPurseSystemId());
            // The integer ids bypass the resolver and are written directly, which matches the
            // ReadInt32 calls that read them back.
            writer.Write(value.FromPurseSystemId);
            writer.WriteRaw(GetSpan_ToPurseSystemId());
            writer.Write(value.ToPurseSystemId);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Nil is checked before DepthStep, so a null result leaves the reader depth unchanged
            // and needs no matching decrement.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the limit in the options'
            // security settings; the Depth-- before returning undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Keys absent from the input leave these defaults in place, so a map carrying only the
            // amount key yields null purses, the default mode and zero system ids.
            var __Mode__ = default(global::IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel.ModeEnum);
            var __FromPurse__ = default(string);
            var __ToPurse__ = default(string);
            var __Amount__ = default(decimal);
            var __FromPurseSystemId__ = default(int);
            var __ToPurseSystemId__ = default(int);

            // Each pass reads one key and then consumes its value; a key that appears twice is
            // simply overwritten, so the last value wins.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on the key length first narrows each key to at most a few candidates
                // before any byte comparison is made.
                switch (stringKey.Length)
                {
                    default:
                    // Unknown or mismatched keys jump here, and Skip consumes the value so that
                    // the next pass starts on a key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // GetKey packs the key bytes into a ulong, so a short key is matched with
                        // one integer comparison against the constant.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701080909UL:
                                __Mode__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel.ModeEnum>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 9:
                        // The key from ReadStringSpan excludes the string header, so the
                        // pre-encoded span is compared without its first byte.
                        if (!stringKey.SequenceEqual(GetSpan_FromPurse().Slice(1))) { goto FAIL; }

                        __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28555908079447892UL:
                                __ToPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 128017765461313UL:
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 17:
                        if (!stringKey.SequenceEqual(GetSpan_FromPurseSystemId().Slice(1))) { goto FAIL; }

                        // ReadInt32 reads a MessagePack integer and throws if the stored value
                        // does not fit in an int.
                        __FromPurseSystemId__ = reader.ReadInt32();
                        continue;
                    case 15:
                        if (!stringKey.SequenceEqual(GetSpan_ToPurseSystemId().Slice(1))) { goto FAIL; }

                        __ToPurseSystemId__ = reader.ReadInt32();
                        continue;
                }
            }

            // The constructor takes the purses and amount before the mode, which is not the order
            // used on the wire, so arguments must follow the constructor's parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsExchangeInitiateModel(__FromPurse__, __ToPurse__, __Amount__, __Mode__, __FromPurseSystemId__, __ToPurseSystemId__);
            reader.Depth--;
            return ____result;
        }
    }
}
