/*
 * Converts one of the user's own offers to and from a MessagePack map with seven string keys. The
 * integer, boolean and notes fields are written directly; the name, price and timestamp go through
 * resolver formatters. Deserialize accepts keys in any order, dispatching first on key length and
 * then on the packed key value. Unrecognised keys are skipped. The model is then built with all
 * seven collected values.
 */
using MessagePack;
using MessagePack.Formatters;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsIndxMyOfferModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxMyOfferModel>
    {
        private static ReadOnlySpan<byte> GetSpan_ToolId() => new byte[] { 166, 84, 111, 111, 108, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_OfferId() => new byte[] { 167, 79, 102, 102, 101, 114, 73, 100 };

        private static ReadOnlySpan<byte> GetSpan_IsBuy() => new byte[] { 165, 73, 115, 66, 117, 121 };

        private static ReadOnlySpan<byte> GetSpan_Notes() => new byte[] { 165, 78, 111, 116, 101, 115 };

        private static ReadOnlySpan<byte> GetSpan_ToolName() => new byte[] { 168, 84, 111, 111, 108, 78, 97, 109, 101 };

        private static ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };

        private static ReadOnlySpan<byte> GetSpan_Stamp() => new byte[] { 165, 83, 116, 97, 109, 112 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxMyOfferModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The header count of 7 has to match the seven pairs written below.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_ToolId());
            writer.Write(value.ToolId);
            writer.WriteRaw(GetSpan_OfferId());
            writer.Write(value.OfferId);
            writer.WriteRaw(GetSpan_IsBuy());
            writer.Write(value.IsBuy);
            writer.WriteRaw(GetSpan_Notes());
            // Notes is written straight to the writer and read back with ReadInt32, so the value
            // on the wire must be an integer.
            writer.Write(value.Notes);
            writer.WriteRaw(GetSpan_ToolName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToolName, options);
            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
            writer.WriteRaw(GetSpan_Stamp());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Stamp, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxMyOfferModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __ToolId__ = default(int);
            var __OfferId__ = default(int);
            var __IsBuy__ = default(bool);
            // Notes is held as an int here, and absent keys leave every local at its default, such
            // as zero ids and a default Stamp.
            var __Notes__ = default(int);
            var __ToolName__ = default(string);
            var __Price__ = default(decimal);
            var __Stamp__ = default(DateTime);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 6:
                        // Each of lengths six and seven has a single known key, matched by its
                        // packed value.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 110266514632532UL:
                                __ToolId__ = reader.ReadInt32();
                                continue;
                            default: goto FAIL;
                        }

                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28228253347374671UL:
                                __OfferId__ = reader.ReadInt32();
                                continue;
                            default: goto FAIL;
                        }

                    case 5:
                        // Four known keys have length five, so this switch tells price, stamp,
                        // notes and the buy flag apart by packed value alone.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435459551824UL:
                                __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 482871440467UL:
                                __Stamp__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 495623368526UL:
                                __Notes__ = reader.ReadInt32();
                                continue;
                            case 521658331977UL:
                                __IsBuy__ = reader.ReadBoolean();
                                continue;
                            default: goto FAIL;
                        }

                    case 8:
                        // An eight-byte key is matched completely by its packed value.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7308604759746768724UL:
                                __ToolName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }
                }
            }

            // Constructor arguments follow the locals: tool id, offer id, buy flag, notes, tool
            // name, price and stamp.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxMyOfferModel(__ToolId__, __OfferId__, __IsBuy__, __Notes__, __ToolName__, __Price__, __Stamp__);
            reader.Depth--;
            return ____result;
        }
    }
}
