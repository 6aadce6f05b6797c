/*
 * Converts the point-of-sale initiate model to and from a five-entry MessagePack map keyed by
 * property name. The integer fields are written and read directly. PosId goes through the
 * resolver's string formatter and Amount through its decimal formatter. Deserialize groups
 * incoming keys by length: 3 for Crc, 5 for PosId, 6 for Amount, and 7 for either OrderId or
 * AgentId. Within each group it confirms the key by its GetKey value, skips the value of anything
 * else, and passes the results to the model's constructor.
 */
#pragma warning disable 649, 168
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Resolvers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPosInitiateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPosInitiateModel>
    {
        // Hash => 28228262088238913ul
        private static ReadOnlySpan<byte> GetSpan_AgentId() => new byte[8] { 167, 65, 103, 101, 110, 116, 73, 100 };

        // Hash => 430729031504ul
        private static ReadOnlySpan<byte> GetSpan_PosId() => new byte[6] { 165, 80, 111, 115, 73, 100 };

        // Hash => 28228253347246671ul
        private static ReadOnlySpan<byte> GetSpan_OrderId() => new byte[8] { 167, 79, 114, 100, 101, 114, 73, 100 };

        // Hash => 128017765461313ul
        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[7] { 166, 65, 109, 111, 117, 110, 116 };

        // Hash => 6517315ul
        private static ReadOnlySpan<byte> GetSpan_Crc() => new byte[4] { 163, 67, 114, 99 };


        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPosInitiateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Must equal the five pairs written below; omitting one write without lowering this
            // would misalign every reader of the stream.
            writer.WriteMapHeader(5);

            writer.WriteRaw(GetSpan_AgentId());
            // An int written directly; Deserialize reads it back with ReadInt32, which fails if
            // the stored integer exceeds the int range.
            writer.Write(value.AgentId);

            writer.WriteRaw(GetSpan_PosId());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.PosId, options);

            writer.WriteRaw(GetSpan_OrderId());
            writer.Write(value.OrderId);

            writer.WriteRaw(GetSpan_Amount());
            // The resolver's decimal formatter controls how the amount is encoded, and Deserialize
            // reads it with the same formatter.
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Serialize(ref writer, value.Amount, options);

            writer.WriteRaw(GetSpan_Crc());
            writer.Write(value.Crc);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPosInitiateModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth subject to the options' limit; the Depth-- after construction
            // must run on every successful path.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Each local starts at its default, so any key missing from the map leaves 0 or null
            // in the model.
            var __AgentId__ = default(int);
            var __PosId__ = default(string);
            var __OrderId__ = default(long);
            var __Amount__ = default(decimal);
            var __Crc__ = default(int);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Only 3-byte keys can be Crc, so the hash comparison runs only after the
                    // length already matches.
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 6517315ul)
                        {
                            __Crc__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 430729031504ul)
                        {
                            __PosId__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313ul)
                        {
                            __Amount__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<decimal>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 7:
                        // OrderId and AgentId are both 7 bytes long, so one GetKey result is
                        // switched against both constants; a repeated key simply overwrites the
                        // earlier value.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28228253347246671ul:
                                __OrderId__ = reader.ReadInt64();
                                continue;
                            case 28228262088238913ul:
                                __AgentId__ = reader.ReadInt32();
                                continue;
                        }

                        break;
                }

                // Reached by break for unrecognised keys; the key has been read, so Skip moves
                // past its value only.
                reader.Skip();
            }

            // Arguments follow the constructor's parameter order, which matches the span order
            // here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPosInitiateModel(__AgentId__, __PosId__, __OrderId__, __Amount__, __Crc__);
            reader.Depth--;

            return ____result;
        }
    }

}
