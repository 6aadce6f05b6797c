/*
 * Converts the payer payoff initiate model to and from a four-entry MessagePack map keyed by
 * property name. Serialize writes each key span and then its value. The three strings go through
 * the resolver's string formatter and the amount through its decimal formatter. Deserialize reads
 * entries in any order and buckets each key by byte length: 4 for Code, 5 for Purse, 6 for Amount
 * or Number. Inside a bucket it confirms the key by comparing the GetKey value with the constant
 * noted beside the span. Unmatched entries are skipped, and the collected values build the model
 * through its constructor.
 */
#pragma warning disable 649, 168
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Resolvers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPaymerPayoffInitiateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPaymerPayoffInitiateModel>
    {
        // Hash => 435728577872ul
        private static ReadOnlySpan<byte> GetSpan_Purse() => new byte[6] { 165, 80, 117, 114, 115, 101 };

        // Hash => 128017765461313ul
        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[7] { 166, 65, 109, 111, 117, 110, 116 };

        // Hash => 125779768603982ul
        private static ReadOnlySpan<byte> GetSpan_Number() => new byte[7] { 166, 78, 117, 109, 98, 101, 114 };

        // Hash => 1701080899ul
        private static ReadOnlySpan<byte> GetSpan_Code() => new byte[5] { 164, 67, 111, 100, 101 };


        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPaymerPayoffInitiateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Four pairs follow, one per span; the count and the writes below must change
            // together.
            writer.WriteMapHeader(4);

            writer.WriteRaw(GetSpan_Purse());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Purse, options);

            writer.WriteRaw(GetSpan_Amount());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Serialize(ref writer, value.Amount, options);

            writer.WriteRaw(GetSpan_Number());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Number, options);

            writer.WriteRaw(GetSpan_Code());
            // A null Code is written through the string formatter rather than omitted, so the map
            // always holds four entries.
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Code, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPaymerPayoffInitiateModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth under the options' security limit; the Depth-- near the
            // end restores it for the caller.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The loop runs once per entry the map declares. A zero-length map therefore builds a
            // model with null strings and a zero amount.
            var length = reader.ReadMapHeader();
            var __Purse__ = default(string);
            var __Amount__ = default(decimal);
            var __Number__ = default(string);
            var __Code__ = default(string);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The outer switch uses key length so only candidates of the right size are
                // hashed; for example, a 4-byte key reaches only the Code comparison.
                switch (stringKey.Length)
                {
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435728577872ul)
                        {
                            __Purse__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 6:
                        // Two fields share the 6-byte length, so one GetKey result selects between
                        // Amount and Number; a third 6-byte key matches neither constant and
                        // breaks to Skip.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 128017765461313ul:
                                __Amount__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                            case 125779768603982ul:
                                __Number__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701080899ul)
                        {
                            __Code__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Skips only the value, since the key was already read; this keeps the reader
                // aligned on the next key.
                reader.Skip();
            }

            // Constructor arguments are positional; reordering the locals here would silently swap
            // same-typed fields such as Purse and Number.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPaymerPayoffInitiateModel(__Purse__, __Amount__, __Number__, __Code__);
            reader.Depth--;

            return ____result;
        }
    }

}
