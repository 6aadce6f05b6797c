/*
 * Maps the replenish-from-card model to a six-entry MessagePack map and back. The model holds a
 * card number, an amount, a purse, a system id and an expiry month and year. Every member except
 * the int system id goes through resolver formatters, and the expiry parts are plain strings with
 * no parsing or checking here. Deserialize fills locals as keys appear in any order, skips unknown
 * keys, and builds the model with its six-argument constructor after the loop.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    using MessagePack.Internal;

    /// <summary>
    /// Formatter for TalvoTorWebModelsCardDebitReplenishFromCardModel, a six-entry map.
    /// </summary>
    public sealed class TalvoTorWebModelsCardDebitReplenishFromCardModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardDebitReplenishFromCardModel>
    {
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardDebitReplenishFromCardModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            // Fetched once and used for five of the six values.
            IFormatterResolver formatterResolver = options.Resolver;
            // Six pairs follow; adding a member means raising this count as well as writing its
            // key and value.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Number());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Number, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
            writer.WriteRaw(GetSpan_SystemId());
            // Written directly as an integer, matching ReadInt32 on the way back.
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_ExpiryMonth());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ExpiryMonth, options);
            writer.WriteRaw(GetSpan_ExpiryYear());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ExpiryYear, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCardDebitReplenishFromCardModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep checks nesting against the security limit before any of the map is read.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
                    // Missing keys leave the strings null and the amount and id zero.
                    var __Number__ = default(string);
                    var __Amount__ = default(decimal);
                    var __Purse__ = default(string);
                    var __SystemId__ = default(int);
                    var __ExpiryMonth__ = default(string);
                    var __ExpiryYear__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                
                // Lengths 6, 5, 8, 11 and 10 cover all six keys; only length 6 holds two keys.
                switch (stringKey.Length)
                {
                    case 6:
                        // One GetKey result decides between Number and Amount; a six-byte key
                        // matching neither falls through to Skip.
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 125779768603982UL:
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
                        if (AutomataKeyGen.GetKey(ref stringKey) == 7226427359605520723UL)
                        {
                            __SystemId__ = reader.ReadInt32();
                            continue;
                        }
                        break;
                        
                    case 11:
                        // ExpiryMonth is matched with SequenceEqual on its whole content, unlike
                        // the two-step GetKey match that the initiate result formatter uses for
                        // its eleven-byte keys.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ExpiryMonth().Slice(1)))
                        {
                            __ExpiryMonth__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                        
                    case 10:
                        // ExpiryYear is the only ten-byte key and is compared the same way.
                        if (global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_ExpiryYear().Slice(1)))
                        {
                            __ExpiryYear__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // A duplicate key is not rejected; its later value replaces the earlier one.
                reader.Skip();
            }

            // The constructor is called once with whatever was read, so a map with keys missing
            // still yields a model.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardDebitReplenishFromCardModel(__Number__, __Amount__, __Purse__, __SystemId__, __ExpiryMonth__, __ExpiryYear__);
            reader.Depth--;
            return ____result;
        }

        /// <summary>
        /// Each helper's span is a complete encoded key. WriteRaw uses it as is when writing, and
        /// SequenceEqual uses it with the first byte sliced off when reading.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Number() => new byte[] { 166, 78, 117, 109, 98, 101, 114 };
        private static ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        private static ReadOnlySpan<byte> GetSpan_Purse() => new byte[] { 165, 80, 117, 114, 115, 101 };
        private static ReadOnlySpan<byte> GetSpan_SystemId() => new byte[] { 168, 83, 121, 115, 116, 101, 109, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_ExpiryMonth() => new byte[] { 171, 69, 120, 112, 105, 114, 121, 77, 111, 110, 116, 104 };
        private static ReadOnlySpan<byte> GetSpan_ExpiryYear() => new byte[] { 170, 69, 120, 112, 105, 114, 121, 89, 101, 97, 114 };
    }
}
