/*
 * Converts the payer payoff details model to and from a three-entry MessagePack map with string
 * keys. Serialize writes each pre-encoded key span and then the value; the two string fields go
 * through the resolver's string formatter and the amount through its decimal formatter.
 * Deserialize reads entries in any order. It sorts keys by length, then identifies them by the
 * GetKey value recorded beside each span, and skips anything else. The collected values are then
 * handed to the model's constructor.
 */
#pragma warning disable 649, 168
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Resolvers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPaymerPayoffDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPaymerPayoffDetailsModel>
    {
        // Hash => 435728577872ul
        private static ReadOnlySpan<byte> GetSpan_Purse() => new byte[6] { 165, 80, 117, 114, 115, 101 };

        // Hash => 125779768603982ul
        private static ReadOnlySpan<byte> GetSpan_Number() => new byte[7] { 166, 78, 117, 109, 98, 101, 114 };

        // Hash => 128017765461313ul
        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[7] { 166, 65, 109, 111, 117, 110, 116 };


        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPaymerPayoffDetailsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Must match the three pairs that follow; adding a property means raising this count
            // and adding a span and a read case.
            writer.WriteMapHeader(3);

            writer.WriteRaw(GetSpan_Purse());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Purse, options);

            writer.WriteRaw(GetSpan_Number());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Number, options);

            writer.WriteRaw(GetSpan_Amount());
            // The resolver's decimal formatter decides the wire form of the amount, and
            // Deserialize uses the same formatter to read it back.
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Serialize(ref writer, value.Amount, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPaymerPayoffDetailsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts nesting so the options can reject overly deep input; balanced by the Depth--
            // before returning.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The loop is driven by the map's own count, not by three, so maps with extra or fewer
            // entries still parse.
            var length = reader.ReadMapHeader();
            var __Purse__ = default(string);
            var __Number__ = default(string);
            // Absent keys leave null strings and a zero amount in the constructed model.
            var __Amount__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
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
                        // Number and Amount both have 6-byte keys, so GetKey is computed once and
                        // the inner switch picks between the two constants; any other value falls
                        // through to break and the value is skipped.
                        var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key)
                        {
                            case 125779768603982ul:
                                __Number__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                            case 128017765461313ul:
                                __Amount__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                }

                // Discards the value of any key not matched above; the loop then continues with
                // the next entry.
                reader.Skip();
            }

            // Arguments are positional and must follow the constructor's parameter order, which
            // differs from the order used on the wire.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPaymerPayoffDetailsModel(__Purse__, __Number__, __Amount__);
            reader.Depth--;

            return ____result;
        }
    }

}
