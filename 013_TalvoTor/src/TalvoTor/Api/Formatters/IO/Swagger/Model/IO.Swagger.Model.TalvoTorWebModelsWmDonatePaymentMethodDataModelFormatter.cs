/*
 * Converts the payment method data model to and from a three-entry MessagePack map keyed by
 * property names: a string, a bool and a list of strings. Serialize writes the pairs in a fixed
 * order, using resolver formatters for the string and the list and writing the bool inline.
 * Deserialize accepts the keys in any order, dispatching by key length and then by key content. It
 * skips keys it does not know and builds the model through its constructor.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168
#pragma warning disable SA1129 // Do not use default value type constructor
#pragma warning disable SA1129 // Do not use default value type constructor

using MessagePack;
using System;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmDonatePaymentMethodDataModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodDataModel>
    {
        /// <summary>
        /// Written whole by WriteRaw. Deserialize compares against Slice(1), dropping the first
        /// byte so that only the key text is compared.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Method() => new byte[7] { 166, 77, 101, 116, 104, 111, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_Enabled() => new byte[8] { 167, 69, 110, 97, 98, 108, 101, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_PurseNumbers() => new byte[13] { 172, 80, 117, 114, 115, 101, 78, 117, 109, 98, 101, 114, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodDataModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count of 3 must equal the number of pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Method());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Method, options);
            writer.WriteRaw(GetSpan_Enabled());
            // Enabled is written inline as a boolean. ReadBoolean on the reading side throws if
            // the stored value has any other type.
            writer.Write(value.Enabled);
            writer.WriteRaw(GetSpan_PurseNumbers());
            // The list formatter comes from the resolver, so List of string must be resolvable
            // from options.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.PurseNumbers, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodDataModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil yields a null model, the counterpart of WriteNil above.
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit in options.Security. The Depth--
            // before returning gives it back.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Method__ = default(string);
            // Missing keys leave Method null, Enabled false and PurseNumbers null rather than an
            // empty list.
            var __Enabled__ = default(bool);
            var __PurseNumbers__ = default(global::System.Collections.Generic.List<string>);
            
            for(int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The three keys have lengths 6, 7 and 12, so each case checks a single candidate.
                // The two short keys use packed ulongs from GetKey, and the longest uses
                // SequenceEqual.
                switch (stringKey.Length)
                {
                    case 6:
                        ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key)
                        {
                            case 110429656606029UL: // Method:
                                __Method__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    case 7:
                        ulong key2 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key2)
                        {
                            case 28259013852491333UL: // Enabled:
                                __Enabled__ = reader.ReadBoolean();
                                continue;
                            default: 
                                break;
                        }
                        break;
                    case 12:
                        // The 13-byte span minus its first byte leaves the 12 bytes that this case
                        // handles.
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_PurseNumbers().Slice(1)))
                        {
                            __PurseNumbers__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    default:
                        break;
                }
                
                // Only unmatched keys reach this point, because every match ends in continue.
                // Skipping their values keeps the reader on the next key.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonatePaymentMethodDataModel(__Method__, __Enabled__, __PurseNumbers__);
            // Balances the DepthStep taken on entry.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 612
#pragma warning restore 618
#pragma warning restore SA1129 // Do not use default value type constructor
#pragma warning restore SA1129 // Do not use default value type constructor
