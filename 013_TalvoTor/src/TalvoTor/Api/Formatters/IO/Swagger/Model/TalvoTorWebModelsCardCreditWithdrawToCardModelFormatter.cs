/*
 * Maps the withdraw-to-card model to a four-entry MessagePack map and back. The string and decimal
 * members are written and read through formatters fetched from the options' resolver on each use,
 * so their encoding follows whatever that resolver supplies. The int is handled by the writer and
 * reader directly. Deserialize collects values in locals as keys arrive, skips keys it does not
 * know, and calls the four-argument constructor after the loop.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    using MessagePack.Internal;

    /// <summary>
    /// Formatter for TalvoTorWebModelsCardCreditWithdrawToCardModel. String and decimal members go
    /// through formatters from the options' resolver, and the int is written directly.
    /// </summary>
    public sealed class TalvoTorWebModelsCardCreditWithdrawToCardModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardCreditWithdrawToCardModel>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardCreditWithdrawToCardModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            // Looked up once per call and reused for each member the resolver handles.
            IFormatterResolver formatterResolver = options.Resolver;
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Number());
            // GetFormatterWithVerify throws when the resolver has no formatter for the type, so a
            // resolver lacking string or decimal support fails here, after the header and this key
            // have already been written.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Number, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_SystemId());
            writer.Write(value.SystemId);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCardCreditWithdrawToCardModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
                    // Strings default to null and the amount to zero when their keys are missing.
                    var __Number__ = default(string);
                    var __Amount__ = default(decimal);
                    var __Purse__ = default(string);
                    var __SystemId__ = default(int);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                
                switch (stringKey.Length)
                {
                    // Number and Amount share this length, so the inner switch on one GetKey
                    // result tells them apart. A six-byte key matching neither breaks out and is
                    // skipped.
                    case 6:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 125779768603982UL:
                                // The formatter takes the reader by ref and advances it past the
                                // value, so the continue resumes at the next key.
                                __Number__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 128017765461313UL:
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                        }
                        break;
                        
                    case 5:
                        if (AutomataKeyGen.GetKey(ref stringKey) == 435728577872UL)
                        {
                            __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                        
                    case 8:
                        // This SystemId constant is the same one used in the other formatters,
                        // because the packed key depends only on the key's bytes.
                        if (AutomataKeyGen.GetKey(ref stringKey) == 7226427359605520723UL)
                        {
                            __SystemId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                }

                reader.Skip();
            }

            // Arguments go in the constructor's parameter order, not in the order the keys
            // arrived.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardCreditWithdrawToCardModel(__Number__, __Amount__, __Purse__, __SystemId__);
            reader.Depth--;
            return ____result;
        }

        private static ReadOnlySpan<byte> GetSpan_Number() => new byte[] { 166, 78, 117, 109, 98, 101, 114 };
        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        private static ReadOnlySpan<byte> GetSpan_SystemId() => new byte[] { 168, 83, 121, 115, 116, 101, 109, 73, 100 };
    }
}
