/*
 * Converts a debt options model to and from a MessagePack map keyed by strings. Serialize writes
 * six key/value pairs in a fixed order: each key goes out as a prebuilt byte span, and each value
 * goes through the formatter that the options' resolver supplies for its type. Deserialize accepts
 * the pairs in any order. It picks the target first by key length and then by exact bytes, skips
 * keys it does not know, and builds the model through its six-argument constructor. Both
 * directions share the key spans, so changing a span changes what is written and what is matched.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using MessagePack;

    public sealed class TalvoTorWebModelsWmDebtOptionsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDebtOptionsModel>
    {

        /// <summary>
        /// Each key span starts with one header byte ahead of the key body. Serialize writes the
        /// whole span, while Deserialize compares only Slice(1), the body. This array holds 11
        /// bytes, so its body is 10 bytes long and is matched under case 10.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Currencies() { return new byte[] { 170, 67, 117, 114, 114, 101, 110, 99, 105, 101, 115 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_Periodicities() { return new byte[] { 173, 80, 101, 114, 105, 111, 100, 105, 99, 105, 116, 105, 101, 115 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_MinRate() { return new byte[] { 167, 77, 105, 110, 82, 97, 116, 101 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_MaxRate() { return new byte[] { 167, 77, 97, 120, 82, 97, 116, 101 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_CreditLineOutgoAlert() { return new byte[] { 180, 67, 114, 101, 100, 105, 116, 76, 105, 110, 101, 79, 117, 116, 103, 111, 65, 108, 101, 114, 116 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_CreditLineIncomeAlert() { return new byte[] { 181, 67, 114, 101, 100, 105, 116, 76, 105, 110, 101, 73, 110, 99, 111, 109, 101, 65, 108, 101, 114, 116 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDebtOptionsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The declared count must equal the number of pairs written below. If a property is
            // added or removed without changing it, the map becomes one a reader will misparse.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Currencies());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.Currencies, options);
            writer.WriteRaw(GetSpan_Periodicities());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<int?>>().Serialize(ref writer, value.Periodicities, options);
            writer.WriteRaw(GetSpan_MinRate());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinRate, options);
            writer.WriteRaw(GetSpan_MaxRate());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxRate, options);
            writer.WriteRaw(GetSpan_CreditLineOutgoAlert());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CreditLineOutgoAlert, options);
            writer.WriteRaw(GetSpan_CreditLineIncomeAlert());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CreditLineIncomeAlert, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDebtOptionsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and checks it against the security limit
            // in the options. The reader.Depth-- before returning undoes it, so values read deeper
            // through the resolver are measured from this level.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Each local keeps its null or zero start value unless its key appears. A missing key
            // therefore yields null lists and strings and 0 for both rates. If a key appears
            // twice, the later value wins.
            global::System.Collections.Generic.List<string> __currencies__ = null;
            global::System.Collections.Generic.List<int?> __periodicities__ = null;
            decimal __minRate__ = default(decimal);
            decimal __maxRate__ = default(decimal);
            string __creditLineOutgoAlert__ = null;
            string __creditLineIncomeAlert__ = null;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length first rejects most wrong keys without a byte comparison;
                // only a key of the right length is compared in full.
                switch (stringKey.Length)
                {
                    case 10:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Currencies().Slice(1)))
                        {
                            __currencies__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 13:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Periodicities().Slice(1)))
                        {
                            __periodicities__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<int?>>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 7:
                        {
                            // Both seven-byte keys go through AutomataKeyGen.GetKey, which folds
                            // the key bytes into one ulong, so telling the two rate keys apart
                            // takes an integer compare each. A seven-byte key matching neither
                            // constant falls to break and is skipped.
                            ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (key == 28556933991393613UL)
                            {
                                __minRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            }
                            if (key == 28556933992046925UL)
                            {
                                __maxRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            }
                        }
                        break;
                    case 20:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CreditLineOutgoAlert().Slice(1)))
                        {
                            __creditLineOutgoAlert__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 21:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CreditLineIncomeAlert().Slice(1)))
                        {
                            __creditLineIncomeAlert__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached only through break, for a key whose length or bytes match nothing above.
                // Skip consumes that key's value, nested content included, so the next iteration
                // starts on the next key. Matched cases use continue to bypass this.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDebtOptionsModel(__currencies__, __periodicities__, __minRate__, __maxRate__, __creditLineOutgoAlert__, __creditLineIncomeAlert__);
            reader.Depth--;
            return ____result;
        }
    }
}
