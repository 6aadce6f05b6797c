/*
 * Converts the query model to and from a MessagePack map keyed by property name, for the resolver
 * in the options to call. Serialize writes twenty-two pairs in a fixed order: sixteen keys come
 * from pre-encoded byte spans, and six are written as ordinary strings. Deserialize walks the map
 * pair by pair. It first offers each key to ReadAdded, which handles the six string-named keys,
 * and otherwise matches the key by its length and packed prefix against the other sixteen. It then
 * builds the model with the sixteen-argument constructor and copies the six added values onto it;
 * unknown keys are skipped and absent keys keep their defaults.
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
    public sealed class TalvoTorWebModelsTelsaNexMyQueryModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel>
    {
        /// <summary>
        /// Each GetSpan_ method returns a complete encoded key: a one-byte MessagePack string
        /// header followed by the key's bytes. Serialize copies it unchecked with WriteRaw, so
        /// renaming a key means changing both the header and the bytes. Deserialize compares read
        /// keys against it after Slice drops either the header alone (Slice(1)) or the header plus
        /// the eight bytes GetKey has already consumed (Slice(9)).
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_State()
        {
            return new byte[]{165, 83, 116, 97, 116, 101};
        }
        static ReadOnlySpan<byte> GetSpan_ExchangedAmountIn()
        {
            return new byte[]{177, 69, 120, 99, 104, 97, 110, 103, 101, 100, 65, 109, 111, 117, 110, 116, 73, 110};
        }
        static ReadOnlySpan<byte> GetSpan_ExchangedAmountOut()
        {
            return new byte[]{178, 69, 120, 99, 104, 97, 110, 103, 101, 100, 65, 109, 111, 117, 110, 116, 79, 117, 116};
        }
        static ReadOnlySpan<byte> GetSpan_InitialAmountIn()
        {
            return new byte[]{175, 73, 110, 105, 116, 105, 97, 108, 65, 109, 111, 117, 110, 116, 73, 110};
        }
        static ReadOnlySpan<byte> GetSpan_InPurse()
        {
            return new byte[]{167, 73, 110, 80, 117, 114, 115, 101};
        }
        static ReadOnlySpan<byte> GetSpan_Type()
        {
            return new byte[]{164, 84, 121, 112, 101};
        }
        static ReadOnlySpan<byte> GetSpan_Created()
        {
            return new byte[]{167, 67, 114, 101, 97, 116, 101, 100};
        }
        static ReadOnlySpan<byte> GetSpan_OutPurse()
        {
            return new byte[]{168, 79, 117, 116, 80, 117, 114, 115, 101};
        }
        static ReadOnlySpan<byte> GetSpan_SupportedFeatures()
        {
            return new byte[]{177, 83, 117, 112, 112, 111, 114, 116, 101, 100, 70, 101, 97, 116, 117, 114, 101, 115};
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

        /// <summary>
        /// A null model is written as nil. Otherwise exactly twenty-two key/value pairs follow (the
        /// sixteen first keys, then the title pieces and RateIn).
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel value, MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            // GetFormatterWithVerify throws when the resolver has no formatter for the requested
            // type, so every decimal, string, DateTime and enum value below depends on the
            // resolver in these options supplying one.
            IFormatterResolver formatterResolver = options.Resolver;
            // This count must equal the pairs written below, because a reader uses it to know how
            // many keys follow. Adding or removing a property means changing this number as well
            // as the key and value lines.
            writer.WriteMapHeader(22);
            // WriteRaw copies the pre-encoded key bytes as they are, so none of these sixteen keys
            // is string-encoded at write time.
            writer.WriteRaw(GetSpan_State());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum>().Serialize(ref writer, value.State, options);
            writer.WriteRaw(GetSpan_ExchangedAmountIn());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ExchangedAmountIn, options);
            writer.WriteRaw(GetSpan_ExchangedAmountOut());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.ExchangedAmountOut, options);
            writer.WriteRaw(GetSpan_InitialAmountIn());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.InitialAmountIn, options);
            writer.WriteRaw(GetSpan_InPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.InPurse, options);
            writer.WriteRaw(GetSpan_Type());
            // The int properties Type, SupportedFeatures, Id and Src are written directly by the
            // writer with no resolver lookup, and Deserialize reads them back with ReadInt32 to
            // match.
            writer.Write(value.Type);
            writer.WriteRaw(GetSpan_Created());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.Created, options);
            writer.WriteRaw(GetSpan_OutPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.OutPurse, options);
            writer.WriteRaw(GetSpan_SupportedFeatures());
            writer.Write(value.SupportedFeatures);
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
            // The keys added after the first sixteen are written as plain strings.
            writer.Write("TextLeft"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.TextLeft, options);
            writer.Write("Cs"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Cs, options);
            writer.Write("TextMiddle"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.TextMiddle, options);
            writer.Write("Cide"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Cide, options);
            writer.Write("TextRight"); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.TextRight, options);
            // RateIn is the only added key holding a decimal, and ReadAdded reads it with the
            // decimal formatter so both sides agree.
            writer.Write("RateIn"); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.RateIn, options);
        }

        /// <summary>
        /// Keys are accepted in any order, and the map header decides how many pairs are read. A
        /// missing key keeps the default declared below (zero, null, default DateTime or the enum's
        /// default), a repeated key overwrites the earlier value, and an unknown key has its value
        /// skipped.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once it passes the limit in
            // the security options. The reader.Depth-- just before returning restores the depth
            // for the caller.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The input must be a map here; the loop runs once per pair counted by this header.
            var length = reader.ReadMapHeader();
            var __State__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum);
            var __ExchangedAmountIn__ = default(decimal);
            var __ExchangedAmountOut__ = default(decimal);
            var __InitialAmountIn__ = default(decimal);
            var __InPurse__ = default(string);
            var __Type__ = default(int);
            var __Created__ = default(DateTime);
            var __OutPurse__ = default(string);
            var __SupportedFeatures__ = default(int);
            var __Id__ = default(int);
            var __Src__ = default(int);
            var __AmountIn__ = default(decimal);
            var __AmountOut__ = default(decimal);
            var __InOutRate__ = default(decimal);
            var __OutInRate__ = default(decimal);
            var __Updated__ = default(DateTime);
            // Holds the values of the keys added after the first sixteen until the result is built.
            var __added__ = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel();

            for (int i = 0; i < length; i++)
            {
                // The key is taken as a raw UTF-8 byte span, so the length switch below matches
                // bytes rather than .NET strings.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // ReadAdded runs before the length switch and must consume the value whenever it
                // returns true; otherwise the next iteration would read that value as a key. On
                // false it has read nothing, so the switch still finds the value unread.
                if (ReadAdded(ref reader, stringKey, __added__, options)) continue;
                // Dispatching on byte length first narrows each key to the few candidates of that
                // length. A key of six bytes, for example, matches no case and falls to default.
                switch (stringKey.Length)
                {
                    default:
                    // Skipping the value leaves the reader on the next key, so unknown keys, and
                    // keys that fail a check, are ignored rather than raising an error.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // GetKey packs up to the first eight key bytes into a number and advances
                        // the span past them. A five-byte key fits entirely, so this one number
                        // comparison is the whole match.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435744240723ul) goto FAIL;
                         __State__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum>().Deserialize(ref reader, options); 
                        continue;
                    case 17:
                        {
                            // Two seventeen-byte keys are accepted. GetKey consumes the first
                            // eight bytes and leaves nine, which are compared with the stored span
                            // after Slice(9) drops its header byte and the same eight bytes (18 −
                            // 9 = 9).
                            var keyInt = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            switch(keyInt)
                            {
                                default: goto FAIL;
                                case 7306930285074151493ul:
                                    if(!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModelFormatter.GetSpan_ExchangedAmountIn().Slice(9))) goto FAIL;
                                     __ExchangedAmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                                    continue;
                                case 7310593918082512211ul:
                                    if(!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModelFormatter.GetSpan_SupportedFeatures().Slice(9))) goto FAIL;
                                     __SupportedFeatures__ = reader.ReadInt32(); 
                                    continue;
                            }
                        }
                    case 18:
                        // This is the only eighteen-byte key, so it is compared in full with the
                        // stored span minus its header byte, without GetKey.
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModelFormatter.GetSpan_ExchangedAmountOut().Slice(1))) goto FAIL;
                         __ExchangedAmountOut__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                        continue;
                    case 15:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModelFormatter.GetSpan_InitialAmountIn().Slice(1))) goto FAIL;
                         __InitialAmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
                        continue;
                    case 7:
                        // Seven bytes fit inside the packed number, so the three keys of this
                        // length are told apart by the number alone, with no trailing comparison.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28259048195649621ul:
                                 __Updated__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options); 
                                continue;
                            case 28259048195715651ul:
                                 __Created__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options); 
                                continue;
                            case 28555908079447625ul:
                                 __InPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options); 
                                continue;
                            default: goto FAIL;
                        }
                    case 4:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701869908ul) goto FAIL;
                         // ReadInt32 accepts any MessagePack integer that fits in an int, and
                         // throws on other types or on overflow.
                         __Type__ = reader.ReadInt32(); 
                        continue;
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7310312468338996559ul:
                                 __OutPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options); 
                                continue;
                            case 7947011035237412161ul:
                                 __AmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); 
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
                    case 9:
                        // For nine-byte keys the number covers the first eight bytes, and each
                        // case then checks the single byte GetKey left in the span. A key that
                        // differs only in its last byte therefore still goes to FAIL.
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

            // The constructor takes its sixteen values in its own parameter order, not the wire
            // order; for example, State is seventh here. Arguments line up only by position, and
            // same-typed decimals placed in the wrong slot would compile and swap values.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel(__ExchangedAmountIn__, __ExchangedAmountOut__, __InitialAmountIn__, __InPurse__, __Type__, __Created__, __State__, __OutPurse__, __SupportedFeatures__, __Id__, __Src__, __AmountIn__, __AmountOut__, __InOutRate__, __OutInRate__, __Updated__);
            // The six added values are assigned after construction. Any of them absent from the
            // input keeps whatever the parameterless constructor gave __added__.
            ____result.TextLeft = __added__.TextLeft;
            ____result.Cs = __added__.Cs;
            ____result.TextMiddle = __added__.TextMiddle;
            ____result.Cide = __added__.Cide;
            ____result.TextRight = __added__.TextRight;
            ____result.RateIn = __added__.RateIn;
            reader.Depth--;
            return ____result;
        }

        /// <summary>
        /// Reads the value of a key added after the first sixteen into target; false for any other
        /// key, whose value is left unread.
        /// </summary>
        private static bool ReadAdded(ref MessagePackReader reader, global::System.ReadOnlySpan<byte> key, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel target, MessagePackSerializerOptions options)
        {
            var r = options.Resolver;
            // Each call decodes the key bytes into a new string and compares it exactly and
            // case-sensitively against the six names.
            switch (global::System.Text.Encoding.UTF8.GetString(key))
            {
                case "TextLeft": target.TextLeft = r.GetFormatterWithVerify<string>().Deserialize(ref reader, options); return true;
                case "Cs": target.Cs = r.GetFormatterWithVerify<string>().Deserialize(ref reader, options); return true;
                case "TextMiddle": target.TextMiddle = r.GetFormatterWithVerify<string>().Deserialize(ref reader, options); return true;
                case "Cide": target.Cide = r.GetFormatterWithVerify<string>().Deserialize(ref reader, options); return true;
                case "TextRight": target.TextRight = r.GetFormatterWithVerify<string>().Deserialize(ref reader, options); return true;
                case "RateIn": target.RateIn = r.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options); return true;
                default: return false;
            }
        }
    }
}
