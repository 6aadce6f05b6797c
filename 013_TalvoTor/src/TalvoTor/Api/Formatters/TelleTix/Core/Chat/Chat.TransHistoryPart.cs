/*
 * Converts a TelleTix chat TransHistoryPart to and from a three-entry MessagePack map holding
 * MaxDate, MinDate and Items. Both dates pass through the resolver's DateTime formatter, and
 * Items, a dictionary from long to transaction models, passes through the resolver's dictionary
 * formatter, so their wire form depends on the resolver in the options. Deserialize matches keys
 * by length and then by GetKey value, skips any other key, and leaves properties missing from the
 * input at their defaults.
 */
namespace TalvoTor.Api.Formatters.TelleTix.Core.Chat
{
    using global::IO.Swagger.Model;
    using global::MessagePack;
    using global::System;
    using global::TelleTix.Core.Chat;

    public sealed class TransHistoryPartFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TelleTix.Core.Chat.TransHistoryPart>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_MaxDate() => new byte[8] { 167, 77, 97, 120, 68, 97, 116, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_MinDate() => new byte[8] { 167, 77, 105, 110, 68, 97, 116, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Items() => new byte[6] { 165, 73, 116, 101, 109, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::TelleTix.Core.Chat.TransHistoryPart value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count 3 must equal the number of key/value pairs written below; the reader
            // relies on it to know how many keys follow.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_MaxDate());
            // MaxDate is written before MinDate, but the reader accepts either order because it
            // matches each entry by key and not by position.
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.DateTime>(formatterResolver).Serialize(ref writer, value.MaxDate, options);
            writer.WriteRaw(GetSpan_MinDate());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.DateTime>(formatterResolver).Serialize(ref writer, value.MinDate, options);
            writer.WriteRaw(GetSpan_Items());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<long, global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>>(formatterResolver).Serialize(ref writer, value.Items, options);
        }

        public global::TelleTix.Core.Chat.TransHistoryPart Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This counts one nesting level against the security limit before the dates and the
            // dictionary are read; the Depth decrement before the return balances it.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int num = reader.ReadMapHeader();
            global::TelleTix.Core.Chat.TransHistoryPart result = new global::TelleTix.Core.Chat.TransHistoryPart();
            for (int i = 0; i < num; i++)
            {
                global::System.ReadOnlySpan<byte> stringSpan = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringSpan.Length)
                {
                    // MinDate and MaxDate have the same seven-byte length, so only their GetKey
                    // values tell them apart. A seven-byte key matching neither breaks out to
                    // Skip.
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan))
                        {
                            case 28556933756512589uL:
                                {
                                    result.MinDate = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.DateTime>(formatterResolver).Deserialize(ref reader, options);
                                    continue;
                                }
                            case 28556933757165901uL:
                                {
                                    result.MaxDate = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.DateTime>(formatterResolver).Deserialize(ref reader, options);
                                    continue;
                                }
                        }

                        break;
                    case 5:
                        // Items is the only five-byte key, so a single GetKey comparison suffices.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan) == 495756604489uL)
                        {
                            result.Items = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<long, global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Skip consumes the value of an unrecognised key so the loop lines up on the next
                // key.
                reader.Skip();
            }

            // Undoes the DepthStep taken on entry so that the depth seen by the enclosing
            // formatter is restored.
            reader.Depth--;
            return result;
        }
    }
}
