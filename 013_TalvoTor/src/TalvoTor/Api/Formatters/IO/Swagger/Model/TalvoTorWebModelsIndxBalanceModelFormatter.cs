/*
 * Converts a balance model to and from a MessagePack map with six string keys. The fields are a
 * flag, a nickname, two decimals and two lists of nested models. Serialize writes them in a fixed
 * order, sending the flag directly and everything else through resolver formatters. Deserialize
 * dispatches on key length and then on content, skips unknown keys, and builds the model from the
 * collected locals.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Collections.Generic;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsIndxBalanceModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxBalanceModel>
    {
        private static ReadOnlySpan<byte> GetSpan_IsRegistered() => new byte[] { 172, 73, 115, 82, 101, 103, 105, 115, 116, 101, 114, 101, 100 };

        private static ReadOnlySpan<byte> GetSpan_Nickname() => new byte[] { 168, 78, 105, 99, 107, 110, 97, 109, 101 };

        private static ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };

        private static ReadOnlySpan<byte> GetSpan_Wmz() => new byte[] { 163, 87, 109, 122 };

        private static ReadOnlySpan<byte> GetSpan_Portfolio() => new byte[] { 169, 80, 111, 114, 116, 102, 111, 108, 105, 111 };

        private static ReadOnlySpan<byte> GetSpan_Profit() => new byte[] { 166, 80, 114, 111, 102, 105, 116 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxBalanceModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header must announce exactly the six pairs that follow.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_IsRegistered());
            // The flag is written as a raw MessagePack boolean, matching ReadBoolean in
            // Deserialize.
            writer.Write(value.IsRegistered);
            writer.WriteRaw(GetSpan_Nickname());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Nickname, options);
            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
            writer.WriteRaw(GetSpan_Wmz());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Wmz, options);
            writer.WriteRaw(GetSpan_Portfolio());
            // Each list, and the nested models inside it, is encoded by formatters taken from the
            // options' resolver.
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsIndxPortfolioModel>>().Serialize(ref writer, value.Portfolio, options);
            writer.WriteRaw(GetSpan_Profit());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsIndxProfitModel>>().Serialize(ref writer, value.Profit, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxBalanceModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __IsRegistered__ = default(bool);
            var __Nickname__ = default(string);
            var __Price__ = default(decimal);
            var __Wmz__ = default(decimal);
            var __Portfolio__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsIndxPortfolioModel>);
            // Missing keys leave the lists null and the numbers at zero, and the constructor
            // receives them as they are.
            var __Profit__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsIndxProfitModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 12:
                        // Only one known key has this length, so one comparison against the sliced
                        // pre-encoded key decides it.
                        if (!stringKey.SequenceEqual(GetSpan_IsRegistered().Slice(1))) { goto FAIL; }

                        __IsRegistered__ = reader.ReadBoolean();
                        continue;
                    case 8:
                        // An eight-byte key fits wholly in one packed value, so unlike longer keys
                        // no trailing byte check is needed.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7308604897168157006UL:
                                __Nickname__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Each length case holds one known key here, so any other packed value
                            // falls to FAIL.
                            case 435459551824UL:
                                __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 3:
                        // A three-byte key packs into a small integer and is matched directly.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8023383UL:
                                __Wmz__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 9:
                        // The nine-byte key is checked with a full byte comparison after dropping
                        // the pre-encoded key's first byte.
                        if (!stringKey.SequenceEqual(GetSpan_Portfolio().Slice(1))) { goto FAIL; }

                        __Portfolio__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsIndxPortfolioModel>>().Deserialize(ref reader, options);
                        continue;
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 127996038967888UL:
                                __Profit__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsIndxProfitModel>>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }
                }
            }

            // Constructor arguments run flag, nickname, price, the second decimal, portfolio and
            // profit, the same order as the locals.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxBalanceModel(__IsRegistered__, __Nickname__, __Price__, __Wmz__, __Portfolio__, __Profit__);
            reader.Depth--;
            return ____result;
        }
    }
}
