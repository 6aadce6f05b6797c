/*
 * Converts the debit initiation result to and from a four-entry MessagePack map. The result holds
 * a confirmation flag, two URL strings and a result message. The bool is handled by the writer and
 * reader directly, and the three strings by the resolver's string formatter. Reading loops over
 * the map, matches each key by length and then by content, and hands the collected values to the
 * constructor. The two eleven-byte keys need a two-stage match.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    using MessagePack.Internal;

    /// <summary>
    /// Formatter for TalvoTorWebModelsCardDebitCardDebitInitiateResultModel: a flag, two URL
    /// strings and a message, as a four-entry map.
    /// </summary>
    public sealed class TalvoTorWebModelsCardDebitCardDebitInitiateResultModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardDebitCardDebitInitiateResultModel>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardDebitCardDebitInitiateResultModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            IFormatterResolver formatterResolver = options.Resolver;
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Is3dsConfirmationRequired());
            // Written as a MessagePack boolean, which is what ReadBoolean in Deserialize expects.
            writer.Write(value.Is3dsConfirmationRequired);
            writer.WriteRaw(GetSpan_RedirectUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.RedirectUrl, options);
            writer.WriteRaw(GetSpan_CallbackUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CallbackUrl, options);
            writer.WriteRaw(GetSpan_ResultMessage());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ResultMessage, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCardDebitCardDebitInitiateResultModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
                    // An absent flag reads as false and absent strings as null.
                    var __Is3dsConfirmationRequired__ = default(bool);
                    var __RedirectUrl__ = default(string);
                    var __CallbackUrl__ = default(string);
                    var __ResultMessage__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                
                switch (stringKey.Length)
                {
                    // The longest key, at 25 bytes, is compared byte by byte after Slice(1)
                    // removes the span's header byte.
                    case 25:
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Is3dsConfirmationRequired().Slice(1)))
                        {
                            __Is3dsConfirmationRequired__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                        
                    // RedirectUrl and CallbackUrl are both eleven bytes long. GetKey receives the
                    // span by ref, packs at most eight bytes into a ulong and advances the span.
                    // The outer switch therefore tests the first eight bytes, and the second call
                    // tests the remaining three.
                    case 11:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8386658473162859858UL:
                                // Both names end in the same three bytes, which is why this tail
                                // constant appears in both branches.
                                if (AutomataKeyGen.GetKey(ref stringKey) == 7107157UL)
                                {
                                    __RedirectUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                            case 7738135660106375491UL:
                                if (AutomataKeyGen.GetKey(ref stringKey) == 7107157UL)
                                {
                                    __CallbackUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                                break;
                        }
                        // Reached when an eleven-byte key matches neither name, or matches a head
                        // but not the tail; its value is then skipped.
                        break;
                        
                    case 13:
                        // The thirteen-byte key is compared whole with SequenceEqual against the
                        // span without its header byte.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ResultMessage().Slice(1)))
                        {
                            __ResultMessage__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Keeps the reader aligned by discarding the value of any key not matched above.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardDebitCardDebitInitiateResultModel(__Is3dsConfirmationRequired__, __RedirectUrl__, __CallbackUrl__, __ResultMessage__);
            // Depth is lowered only after the model is built, which balances the DepthStep at the
            // top.
            reader.Depth--;
            return ____result;
        }

        private static ReadOnlySpan<byte> GetSpan_Is3dsConfirmationRequired() => new byte[] { 185, 73, 115, 51, 100, 115, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 82, 101, 113, 117, 105, 114, 101, 100 };
        private static ReadOnlySpan<byte> GetSpan_RedirectUrl() => new byte[] { 171, 82, 101, 100, 105, 114, 101, 99, 116, 85, 114, 108 };
        private static ReadOnlySpan<byte> GetSpan_CallbackUrl() => new byte[] { 171, 67, 97, 108, 108, 98, 97, 99, 107, 85, 114, 108 };
        private static ReadOnlySpan<byte> GetSpan_ResultMessage() => new byte[] { 173, 82, 101, 115, 117, 108, 116, 77, 101, 115, 115, 97, 103, 101 };
    }
}
