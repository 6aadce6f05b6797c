/*
 * Converts the counter-query model to and from a MessagePack map keyed by property-name strings.
 * Serialize writes a fixed fourteen-entry map, copying each key from a precomputed byte span. Each
 * value goes either straight through the writer or through a formatter fetched from the options'
 * resolver. Deserialize accepts a map of any size and key order, dispatching each key first on its
 * byte length and then on a packed integer or a byte comparison. It collects values in locals and
 * calls the model's constructor once at the end, so unknown keys are skipped and absent keys keep
 * their defaults.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelsaNexMyCounterQueryModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel>
    {
        /// <summary>
        /// Each span holds one key already encoded as a MessagePack string with its header byte, so
        /// Serialize can copy it with WriteRaw and Deserialize can compare the key text against it
        /// after dropping that first byte.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_State() => new byte[6] { 165, 83, 116, 97, 116, 101 };
        private static ReadOnlySpan<byte> GetSpan_CounterQueryId() => new byte[15] { 174, 67, 111, 117, 110, 116, 101, 114, 81, 117, 101, 114, 121, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_NewQueryId() => new byte[11] { 170, 78, 101, 119, 81, 117, 101, 114, 121, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_Type() => new byte[5] { 164, 84, 121, 112, 101 };
        private static ReadOnlySpan<byte> GetSpan_Created() => new byte[8] { 167, 67, 114, 101, 97, 116, 101, 100 };
        private static ReadOnlySpan<byte> GetSpan_OutPurse() => new byte[9] { 168, 79, 117, 116, 80, 117, 114, 115, 101 };
        private static ReadOnlySpan<byte> GetSpan_SupportedFeatures() => new byte[18] { 177, 83, 117, 112, 112, 111, 114, 116, 101, 100, 70, 101, 97, 116, 117, 114, 101, 115 };
        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_Src() => new byte[4] { 163, 83, 114, 99 };
        private static ReadOnlySpan<byte> GetSpan_AmountIn() => new byte[9] { 168, 65, 109, 111, 117, 110, 116, 73, 110 };
        private static ReadOnlySpan<byte> GetSpan_AmountOut() => new byte[10] { 169, 65, 109, 111, 117, 110, 116, 79, 117, 116 };
        private static ReadOnlySpan<byte> GetSpan_InOutRate() => new byte[10] { 169, 73, 110, 79, 117, 116, 82, 97, 116, 101 };
        private static ReadOnlySpan<byte> GetSpan_OutInRate() => new byte[10] { 169, 79, 117, 116, 73, 110, 82, 97, 116, 101 };
        private static ReadOnlySpan<byte> GetSpan_Updated() => new byte[8] { 167, 85, 112, 100, 97, 116, 101, 100 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel value, MessagePackSerializerOptions options)
        {
            // A null model is written as a single nil token, which Deserialize turns back into
            // null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count written here must equal the fourteen key/value pairs that follow, so
            // adding or removing a property means changing both; otherwise a reader would consume
            // the wrong number of entries.
            writer.WriteMapHeader(14);
            writer.WriteRaw(GetSpan_State());
            // Enum, nullable int, DateTime, string and decimal values go through resolver
            // formatters, so their wire form depends on the resolver in options, while the int
            // properties are written directly as integers.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel.StateEnum>().Serialize(ref writer, value.State, options);
            writer.WriteRaw(GetSpan_CounterQueryId());
            writer.Write(value.CounterQueryId);
            writer.WriteRaw(GetSpan_NewQueryId());
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.NewQueryId, options);
            writer.WriteRaw(GetSpan_Type());
            writer.Write(value.Type);
            writer.WriteRaw(GetSpan_Created());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.Created, options);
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
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.Updated, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil token means the whole model was null, and nothing further is read for it.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the configured limit; the
            // matching Depth-- below restores it once the map is read.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Locals start at defaults, with State at NUMBER_0, and keep them when a key is
            // absent; for example a map holding only Id and Src yields a model with those two set
            // and every other field at its default.
            var __State__ = global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel.StateEnum.NUMBER_0;
            var __CounterQueryId__ = default(int);
            var __NewQueryId__ = default(int?);
            var __Type__ = default(int);
            var __Created__ = default(System.DateTime);
            var __OutPurse__ = default(string);
            var __SupportedFeatures__ = default(int);
            var __Id__ = default(int);
            var __Src__ = default(int);
            var __AmountIn__ = default(decimal);
            var __AmountOut__ = default(decimal);
            var __InOutRate__ = default(decimal);
            var __OutInRate__ = default(decimal);
            var __Updated__ = default(System.DateTime);

            // Keys may arrive in any order, and a key seen twice is simply assigned again, so the
            // last value wins.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on key length first narrows each case to one or a few candidate names
                // before the exact match.
                switch (stringKey.Length)
                {
                    default:
                    // A key with a length no property uses, or one that fails its check, jumps
                    // here; its value is skipped whole, so unknown properties are tolerated rather
                    // than rejected.
                    FAIL:
                        reader.Skip();
                        continue;
                    
                    case 5:
                        // GetKey packs up to eight key bytes into one integer and advances the
                        // span past them, so short keys are matched with a single comparison.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435744240723) { goto FAIL; }
                        __State__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel.StateEnum>().Deserialize(ref reader, options);
                        continue;
                    
                    case 14:
                        // Longer keys are compared byte for byte against the stored span with its
                        // leading header byte sliced off.
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CounterQueryId().Slice(1))) { goto FAIL; }
                        
                        __CounterQueryId__ = reader.ReadInt32();
                        continue;
                    
                    case 10:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_NewQueryId().Slice(1))) { goto FAIL; }
                        
                        __NewQueryId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                        continue;
                    
                    case 4:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701869908) { goto FAIL; }
                        __Type__ = reader.ReadInt32();
                        continue;
                    
                    case 7:
                        // Two property keys share this length, so the packed integer decides which
                        // local to fill, and any other value falls to FAIL.
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28259048195715651UL:
                                __Created__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                                continue;
                            case 28259048195649621UL:
                                __Updated__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 8:
                        // Two keys share this length as well and are separated the same way.
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7310312468338996559UL:
                                __OutPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7947011035237412161UL:
                                __AmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                    case 17:
                        if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SupportedFeatures().Slice(1))) { goto FAIL; }
                        
                        __SupportedFeatures__ = reader.ReadInt32();
                        continue;
                    
                    case 2:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673) { goto FAIL; }
                        __Id__ = reader.ReadInt32();
                        continue;
                    
                    case 3:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6517331) { goto FAIL; }
                        __Src__ = reader.ReadInt32();
                        continue;
                    
                    case 9:
                        // Three keys share this length; GetKey consumes the first eight bytes, so
                        // each branch then checks the one byte left in stringKey, sending a key
                        // that agrees only in its first eight bytes to FAIL.
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8386074614772823375UL:
                                if (stringKey[0] != (byte)'e') { goto FAIL; }
                                
                                __OutInRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8386074641278398025UL:
                                if (stringKey[0] != (byte)'e') { goto FAIL; }
                                
                                __InOutRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8453103043363171649UL:
                                if (stringKey[0] != (byte)'t') { goto FAIL; }
                                
                                __AmountOut__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default: goto FAIL;
                        }

                }
            }

            // The constructor takes its arguments in an order that differs from the wire order, so
            // each local must stay paired with the correct parameter when properties change.
            var __result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyCounterQueryModel(__CounterQueryId__, __NewQueryId__, __Type__, __Created__, __State__, __OutPurse__, __SupportedFeatures__, __Id__, __Src__, __AmountIn__, __AmountOut__, __InOutRate__, __OutInRate__, __Updated__);
            // Balances the DepthStep taken before the map header was read.
            reader.Depth--;
            return __result;
        }
    }
}
