/*
 * Converts a geo view model of three decimal fields to and from a three-entry MessagePack map.
 * Every value passes through the decimal formatter from the options' resolver rather than a direct
 * writer call, so both sides must use resolvers with the same decimal encoding. Deserialize
 * matches the three-byte keys in any order and builds the model from the collected values.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

using MessagePack;
using MessagePack.Internal;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;

    public sealed class TalvoTorWebModelsCaldeTorGeoViewModelFormatter : MessagePack.Formatters.IMessagePackFormatter<TalvoTorWebModelsCaldeTorGeoViewModel>
    {

        /// <summary>
        /// Each span is a header byte followed by the key text. All three keys have the same
        /// length.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Lat() { return new byte[] {163, 76, 97, 116}; }
        private static ReadOnlySpan<byte> GetSpan_Lon() { return new byte[] {163, 76, 111, 110}; }
        private static ReadOnlySpan<byte> GetSpan_Acc() { return new byte[] {163, 65, 99, 99}; }

        public void Serialize(ref MessagePackWriter writer, TalvoTorWebModelsCaldeTorGeoViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Three matches the three key/value pairs written below, so the two must change
            // together.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Lat());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Lat, options);

            writer.WriteRaw(GetSpan_Lon());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Lon, options);

            writer.WriteRaw(GetSpan_Acc());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Acc, options);

        }

        public TalvoTorWebModelsCaldeTorGeoViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth under the configured limit. The decrement before the return
            // undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            var __Lat__ = default(decimal);
            var __Lon__ = default(decimal);
            var __Acc__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // All keys are three bytes long, so any other length is skipped without computing
                // a key. The three-byte case tells the fields apart by computed key.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 3:
                        // A three-byte key matching none of the three values goes to FAIL, and its
                        // value is skipped.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 6513473UL:
                                __Acc__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7237452UL:
                                __Lon__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7627084UL:
                                __Lat__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }
                }
            }

            // An absent key leaves its coordinate at 0, which the model receives as an ordinary
            // value. The result cannot show that the entry was missing.
            var ____result = new TalvoTorWebModelsCaldeTorGeoViewModel(__Lat__, __Lon__, __Acc__);
            reader.Depth--;
            return ____result;
        }
    }
}
