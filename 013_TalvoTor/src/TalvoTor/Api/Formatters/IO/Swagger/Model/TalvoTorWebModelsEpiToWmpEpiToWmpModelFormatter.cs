/*
 * Converts the EpiToWmp model, which holds three string properties, to and from a MessagePack map
 * keyed by property name. Serialize writes a three-entry map; each key comes from a pre-encoded
 * span and is followed by its value through the resolver's string formatter. Deserialize accepts
 * the entries in any order, matches each key by length and then by an integer built from its
 * bytes, skips anything unrecognized, and constructs the model from the collected strings.
 */
using System;
using System.Runtime.CompilerServices;
using MessagePack;
using MessagePack.Formatters;

#pragma warning disable CS8019
#pragma warning disable SA1403
#pragma warning disable SA1649
#pragma warning disable SA1313
#pragma warning disable SA1312
#pragma warning disable SA1204
#pragma warning disable SA1213
#pragma warning disable SA1209
#pragma warning disable SA1208
#pragma warning disable SA1307
#pragma warning disable CSE0003
#pragma warning disable CSE0002
#pragma warning disable CS1591

namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
    public sealed class TalvoTorWebModelsEpiToWmpEpiToWmpModelFormatter: IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsEpiToWmpEpiToWmpModel> {
        /// <summary>
        /// Each span is a complete encoded key, header byte included, written raw by Serialize.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Purse() {
            return new byte[]{165, 80, 117, 114, 115, 101};
        }
        static ReadOnlySpan<byte> GetSpan_Number() {
            return new byte[]{166, 78, 117, 109, 98, 101, 114};
        }
        static ReadOnlySpan<byte> GetSpan_Code() {
            return new byte[]{164, 67, 111, 100, 101};
        }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsEpiToWmpEpiToWmpModel value, MessagePackSerializerOptions options) {
            // A null model becomes a single nil, read back as null by Deserialize.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;
            // Must equal the three key/value pairs written below, or a reader will misalign on the
            // stream.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_Number());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Number, options);
            writer.WriteRaw(GetSpan_Code());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Code, options);
        }
        public global::IO.Swagger.Model.TalvoTorWebModelsEpiToWmpEpiToWmpModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options) {
            // A nil instead of a map yields null, the counterpart of Serialize's null case.
            if (reader.TryReadNil())
            {
                return null;
            }
            // Raises reader.Depth and checks the nesting limit; paired with the decrement before
            // the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Any property missing from the map stays null.
            var __Purse__ = default(string);
            var __Number__ = default(string);
            var __Code__ = default(string);

            // Duplicate keys overwrite, so the last value read for a key wins.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Keys of unmatched length or bytes land here and Skip discards their value;
                    // for example, a 7-byte key matches none of the cases 4, 5 or 6.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        {
                            // All three keys are matched by comparing GetKey's integer of their
                            // bytes to a constant; a same-length key with other bytes jumps to
                            // FAIL.
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435728577872)
                            {
                                goto FAIL;
                            }
                            __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                    case 6:
                        {
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 125779768603982)
                            {
                                goto FAIL;
                            }
                            __Number__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                    case 4:
                        {
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701080899)
                            {
                                goto FAIL;
                            }
                            __Code__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                }
            }

            // Arguments follow the constructor's order: Purse, Number, Code.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsEpiToWmpEpiToWmpModel(__Purse__, __Number__, __Code__);
            // Undoes DepthStep now that the map has been fully read.
            reader.Depth--;
            return ____result;
        }
    }
}
