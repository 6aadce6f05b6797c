/*
 * Converts the top-up fee model, two decimal amounts and two strings, to and from a MessagePack
 * map keyed by member name. Serialize writes a fixed four-entry map, each prebuilt key followed by
 * a value from the resolver's formatter. Deserialize reads the announced number of entries and
 * chooses the member from the key's length. It confirms seven- and eight-byte keys with one packed
 * chunk and nine- and eleven-byte keys by comparing bytes. It skips unmatched entries and
 * constructs the model from what it read, with zero or null for absent members.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Internal;
using System;
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardCardTopupMethodFeeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethodFee>
    {
        /// <summary>
        /// Header byte plus key bytes; the header is dropped with Slice(1) when matching incoming
        /// keys.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_PayAmount() => new byte[] { (byte)169, (byte)80, (byte)97, (byte)121, (byte)65, (byte)109, (byte)111, (byte)117, (byte)110, (byte)116 };
        static ReadOnlySpan<byte> GetSpan_WmAmount() => new byte[] { (byte)168, (byte)87, (byte)109, (byte)65, (byte)109, (byte)111, (byte)117, (byte)110, (byte)116 };
        static ReadOnlySpan<byte> GetSpan_PayCurrency() => new byte[] { (byte)171, (byte)80, (byte)97, (byte)121, (byte)67, (byte)117, (byte)114, (byte)114, (byte)101, (byte)110, (byte)99, (byte)121 };
        static ReadOnlySpan<byte> GetSpan_Details() => new byte[] { (byte)167, (byte)68, (byte)101, (byte)116, (byte)97, (byte)105, (byte)108, (byte)115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethodFee value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Must stay equal to the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_PayAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.PayAmount, options);
            writer.WriteRaw(GetSpan_WmAmount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.WmAmount, options);
            writer.WriteRaw(GetSpan_PayCurrency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PayCurrency, options);
            writer.WriteRaw(GetSpan_Details());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Details, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethodFee Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // Only the number of entries is taken from the input; their order is free.
            var length = reader.ReadMapHeader();
            decimal payAmount;
            decimal wmAmount;
            string payCurrency;
            string details;

            payAmount = default(decimal);
            wmAmount = default(decimal);
            payCurrency = default(string);
            details = default(string);

            for (int i = 0; i < length; i++)
            {
                // The key is read as raw bytes, so matching below works on bytes rather than
                // decoded strings.
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 9:
                        // Only one key has nine bytes here, so a single full comparison is enough.
                        if (!stringKey.SequenceEqual(GetSpan_PayAmount().Slice(1))) { goto FAIL; }

                        payAmount = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // An eight-byte key fits entirely in one packed chunk, so this single
                        // comparison identifies it.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 8389772277272636759UL)
                        {
                            goto FAIL;
                        }

                        wmAmount = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        if (!stringKey.SequenceEqual(GetSpan_PayCurrency().Slice(1))) { goto FAIL; }

                        payCurrency = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // Seven bytes also fit in one chunk.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 32488822184109380UL)
                        {
                            goto FAIL;
                        }

                        details = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Members whose keys never appeared reach the constructor as zero or null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethodFee(payAmount, wmAmount, payCurrency, details);
            reader.Depth--;
            return ____result;
        }
    }
}
