/*
 * Converts the IndxTransactionModel to and from a MessagePack map whose keys are the property
 * names. Serialize writes a nil for a null model. Otherwise it writes a nine-entry map whose keys
 * come from the GetSpan_ helpers; bool and long values go straight to the writer, and every other
 * value goes through the resolver in options. Deserialize reads such a map in any order, picks
 * each value by its key, skips keys it does not know and builds the model from the collected
 * values. Both methods use the same GetSpan_ byte spans, so a key changed there changes both
 * directions.
 */
#pragma warning disable 108 // hides inherited member
#pragma warning disable 618 // member marked obsolete warning
#pragma warning disable 612 // member marked obsolete error
#pragma warning disable CS1591 // document missing XML for public

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using System.Linq;
    using global::MessagePack;
    using global::MessagePack.Formatters;

    public sealed class TalvoTorWebModelsIndxTransactionModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxTransactionModel>
    {
        /// <summary>
        /// Each span is one whole encoded key. Serialize copies it unchanged with WriteRaw, while
        /// Deserialize drops the first byte with Slice(1) and compares the rest to the key text it
        /// read. The array length minus one must therefore equal the case label it is checked
        /// under, for example 13 for ReceiverPurse.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Amount() => new byte[]{166, 65, 109, 111, 117, 110, 116};
        static ReadOnlySpan<byte> GetSpan_Stamp() => new byte[]{165, 83, 116, 97, 109, 112};
        static ReadOnlySpan<byte> GetSpan_Desc() => new byte[]{164, 68, 101, 115, 99};
        static ReadOnlySpan<byte> GetSpan_IsBuy() => new byte[]{165, 73, 115, 66, 117, 121};
        static ReadOnlySpan<byte> GetSpan_ReceiverPurse() => new byte[]{173, 82, 101, 99, 101, 105, 118, 101, 114, 80, 117, 114, 115, 101};
        static ReadOnlySpan<byte> GetSpan_WmTransactionId() => new byte[]{175, 87, 109, 84, 114, 97, 110, 115, 97, 99, 116, 105, 111, 110, 73, 100};
        static ReadOnlySpan<byte> GetSpan_Type() => new byte[]{164, 84, 121, 112, 101};
        static ReadOnlySpan<byte> GetSpan_SenderPurse() => new byte[]{171, 83, 101, 110, 100, 101, 114, 80, 117, 114, 115, 101};
        static ReadOnlySpan<byte> GetSpan_FormattedDelta() => new byte[]{174, 70, 111, 114, 109, 97, 116, 116, 101, 100, 68, 101, 108, 116, 97};

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxTransactionModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as a single nil instead of a map, and Deserialize turns that
            // nil back into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below, nine here. If a
            // property is added without raising this number, a reader consumes only nine entries
            // and misreads whatever follows.
            writer.WriteMapHeader(9);
            // Each pair is the raw key followed by its value. Decimal, DateTime, string and the
            // enum are written by the resolver's formatters, and GetFormatterWithVerify throws
            // when the resolver has no formatter for the type.
            writer.WriteRaw(GetSpan_Amount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Stamp()); formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Stamp, options);
            writer.WriteRaw(GetSpan_Desc()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Desc, options);
            // The bool and the long are written directly by the writer and read back with
            // ReadBoolean and ReadInt64, so both sides must change together if these property
            // types change.
            writer.WriteRaw(GetSpan_IsBuy()); writer.Write(value.IsBuy);
            writer.WriteRaw(GetSpan_ReceiverPurse()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ReceiverPurse, options);
            writer.WriteRaw(GetSpan_WmTransactionId()); writer.Write(value.WmTransactionId);
            writer.WriteRaw(GetSpan_Type()); formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsIndxTransactionModel.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_SenderPurse()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SenderPurse, options);
            writer.WriteRaw(GetSpan_FormattedDelta()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FormattedDelta, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxTransactionModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil where the map should be yields null and leaves the depth counter untouched.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once the configured maximum nesting is
            // exceeded. The matching Depth-- before the return keeps the count balanced for the
            // caller, so returning anywhere between the two would leave it too high.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Locals start at their defaults, so a key absent from the stream leaves its property
            // as zero, false, the default DateTime, the enum's zero value or null.
            decimal __Amount__ = default(decimal);
            DateTime __Stamp__ = default(DateTime);
            string __Desc__ = default(string);
            bool __IsBuy__ = default(bool);
            string __ReceiverPurse__ = default(string);
            long __WmTransactionId__ = default(long);
            var __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsIndxTransactionModel.TypeEnum);
            string __SenderPurse__ = default(string);
            string __FormattedDelta__ = default(string);

            // Runs once per map entry. Keys may arrive in any order, and a repeated key simply
            // overwrites the earlier value.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys are first sorted by byte length so that each one is compared only against
                // candidates of that length. A match reads the value and continues the loop, while
                // a miss breaks out to the Skip below.
                switch (stringKey.Length)
                {
                    case 6:
                        // Short keys are packed into a number with AutomataKeyGen.GetKey and
                        // tested against one fixed constant per property; a match on this constant
                        // reads Amount.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 5:
                        // Stamp and IsBuy both have five-byte keys, so the packed key is computed
                        // once and tested against both constants.
                        var keyL2 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        if (keyL2 == 482871440467UL)
                        {
                            __Stamp__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (keyL2 == 521658331977UL)
                        {
                            __IsBuy__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                    case 4:
                        var keyL4 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        if (keyL4 == 1668506948UL)
                        {
                            __Desc__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        if (keyL4 == 1701869908UL)
                        {
                            __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsIndxTransactionModel.TypeEnum>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 13:
                        // Longer keys are compared byte by byte against the stored span without
                        // its first byte.
                        if (stringKey.SequenceEqual(GetSpan_ReceiverPurse().Slice(1)))
                        {
                            __ReceiverPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 15:
                        if (stringKey.SequenceEqual(GetSpan_WmTransactionId().Slice(1)))
                        {
                            __WmTransactionId__ = reader.ReadInt64();
                            continue;
                        }
                        break;
                    case 11:
                        if (stringKey.SequenceEqual(GetSpan_SenderPurse().Slice(1)))
                        {
                            __SenderPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 14:
                        if (stringKey.SequenceEqual(GetSpan_FormattedDelta().Slice(1)))
                        {
                            __FormattedDelta__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Reached only for an unrecognised key. Skip consumes that key's value so the next
                // pass starts on the next key instead of reading the value as one.
                reader.Skip();
            }

            // Six values go to the constructor, and Type, SenderPurse and FormattedDelta are
            // assigned through the initializer after construction.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxTransactionModel(__Amount__, __Stamp__, __Desc__, __IsBuy__, __ReceiverPurse__, __WmTransactionId__) { Type = __Type__, SenderPurse = __SenderPurse__, FormattedDelta = __FormattedDelta__ };
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
#pragma warning restore 1591
