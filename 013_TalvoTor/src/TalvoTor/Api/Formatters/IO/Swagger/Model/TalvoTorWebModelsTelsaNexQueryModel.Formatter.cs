/*
 * Converts a single query model to and from a MessagePack map of ten pairs keyed by property name.
 * Serialize emits each pre-encoded key with WriteRaw and follows it with the value. It writes the
 * int and bool properties directly and the rest through the resolver's formatters. Deserialize
 * reads pairs in any order, picks each field by key length and packed key prefix, skips keys it
 * cannot match, and builds the model with its ten-argument constructor.
 */
#pragma warning disable CS8019
#pragma warning disable CS1591
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Linq;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexQueryModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns a one-byte MessagePack string header followed by the key
        /// bytes. Serialize copies it verbatim, and Deserialize compares a read key with it after
        /// Slice(1) drops the header.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Stamp()
        {
            return new byte[]{165, 83, 116, 97, 109, 112};
        }
        static ReadOnlySpan<byte> GetSpan_ProcentBankRate()
        {
            return new byte[]{175, 80, 114, 111, 99, 101, 110, 116, 66, 97, 110, 107, 82, 97, 116, 101};
        }
        static ReadOnlySpan<byte> GetSpan_IsOwner()
        {
            return new byte[]{167, 73, 115, 79, 119, 110, 101, 114};
        }
        static ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[]{162, 73, 100};
        }
        static ReadOnlySpan<byte> GetSpan_Src()
        {
            return new byte[]{163, 83, 114, 99};
        }
        static ReadOnlySpan<byte> GetSpan_AmountIn()
        {
            return new byte[]{168, 65, 109, 111, 117, 110, 116, 73, 110};
        }
        static ReadOnlySpan<byte> GetSpan_AmountOut()
        {
            return new byte[]{169, 65, 109, 111, 117, 110, 116, 79, 117, 116};
        }
        static ReadOnlySpan<byte> GetSpan_InOutRate()
        {
            return new byte[]{169, 73, 110, 79, 117, 116, 82, 97, 116, 101};
        }
        static ReadOnlySpan<byte> GetSpan_OutInRate()
        {
            return new byte[]{169, 79, 117, 116, 73, 110, 82, 97, 116, 101};
        }
        static ReadOnlySpan<byte> GetSpan_Updated()
        {
            return new byte[]{167, 85, 112, 100, 97, 116, 101, 100};
        }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel value, MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // This number must match the ten pairs written below, because a reader counts the keys
            // by it.
            writer.WriteMapHeader(10);
            writer.WriteRaw(GetSpan_Stamp());
            // Stamp, IsOwner, Id and Src bypass the resolver and are written with the writer's own
            // int and bool overloads; Deserialize reads them back with ReadInt32 and ReadBoolean.
            writer.Write(value.Stamp);
            writer.WriteRaw(GetSpan_ProcentBankRate());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ProcentBankRate, options);
            writer.WriteRaw(GetSpan_IsOwner());
            writer.Write(value.IsOwner);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Src());
            writer.Write(value.Src);
            writer.WriteRaw(GetSpan_AmountIn());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountIn, options);
            writer.WriteRaw(GetSpan_AmountOut());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountOut, options);
            writer.WriteRaw(GetSpan_InOutRate());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.InOutRate, options);
            writer.WriteRaw(GetSpan_OutInRate());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.OutInRate, options);
            writer.WriteRaw(GetSpan_Updated());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Updated, options);
        }

        /// <summary>
        /// Missing keys leave the defaults declared below (zero, false, null or default DateTime).
        /// Repeated keys keep the last value, and unknown keys are skipped.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this nesting level against the security limit and throws past it,
            // and Depth-- before the return restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Stamp__ = default(int);
            var __ProcentBankRate__ = default(string);
            var __IsOwner__ = default(bool);
            var __Id__ = default(int);
            var __Src__ = default(int);
            var __AmountIn__ = default(decimal);
            var __AmountOut__ = default(decimal);
            var __InOutRate__ = default(decimal);
            var __OutInRate__ = default(decimal);
            var __Updated__ = default(DateTime);

            for (int i = 0; i < length; i++)
            {
                // Keys are matched as raw bytes, so no string is created for them.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Skipping the value keeps the reader aligned on the next key, so unrecognised
                    // keys are ignored instead of failing the read.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // Five bytes fit in the number GetKey packs, so this single comparison is
                        // the full match.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 482871440467ul) goto FAIL;
                         __Stamp__ = reader.ReadInt32(); 
                        continue;
                    case 15:
                        // This is the only fifteen-byte key, and it is compared in full with the
                        // stored span after Slice(1) drops its header byte.
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModelFormatter.GetSpan_ProcentBankRate().Slice(1))) goto FAIL;
                         __ProcentBankRate__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options); 
                        continue;
                    case 7:
                        // The two seven-byte keys are told apart by their packed number alone,
                        // since all seven bytes fit in it.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28259048195649621ul:
                                 __Updated__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options); 
                                continue;
                            case 32199672467518281ul:
                                 // ReadBoolean accepts only a MessagePack true or false and throws
                                 // on any other type.
                                 __IsOwner__ = reader.ReadBoolean(); 
                                continue;
                            default: goto FAIL;
                        }
                    case 2:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673ul) goto FAIL;
                         __Id__ = reader.ReadInt32(); 
                        continue;
                    case 3:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6517331ul) goto FAIL;
                         __Src__ = reader.ReadInt32(); 
                        continue;
                    case 8:
                        // This is the only eight-byte key here, and all eight bytes are in the
                        // packed number, so one comparison suffices.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7947011035237412161ul) goto FAIL;
                         __AmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                        continue;
                    case 9:
                        // For nine-byte keys GetKey consumes eight bytes into the number and
                        // leaves one. Each case checks that remaining byte, so a key that differs
                        // only in its last byte still falls to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8386074614772823375ul:
                                if((byte)stringKey[0] != (byte)101) goto FAIL;
                                 __OutInRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                                continue;
                            case 8386074641278398025ul:
                                if((byte)stringKey[0] != (byte)101) goto FAIL;
                                 __InOutRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                                continue;
                            case 8453103043363171649ul:
                                if((byte)stringKey[0] != (byte)116) goto FAIL;
                                 __AmountOut__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                                continue;
                            default: goto FAIL;
                        }
                }
            }

            // Arguments are positional in the constructor's order. The four decimals share a type,
            // so a misplaced one would compile and swap values.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel(__Stamp__, __ProcentBankRate__, __IsOwner__, __Id__, __Src__, __AmountIn__, __AmountOut__, __InOutRate__, __OutInRate__, __Updated__);
            reader.Depth--;
            return ____result;
        }
    }
}
