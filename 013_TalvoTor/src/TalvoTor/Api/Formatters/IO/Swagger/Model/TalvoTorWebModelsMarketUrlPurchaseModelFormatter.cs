/*
 * Converts the purchase link model, a label and a URL, to and from a two-entry MessagePack map
 * keyed by property name. Serialize writes both strings through the resolver in a fixed order.
 * Deserialize matches keys by length and content in any order, skips unknown ones and passes the
 * two strings to the constructor.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    
    
    /// <summary>
    /// Stateless formatter; its Url key and comparison constant are the same as those for Url in
    /// the seller formatter.
    /// </summary>
    public sealed class TalvoTorWebModelsMarketUrlPurchaseModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketUrlPurchaseModel>
    {
        
        // Label
        private static System.ReadOnlySpan<byte> GetSpan_Label() { return new byte[] { 165, 76, 97, 98, 101, 108 }; }

        // Url
        private static System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[] { 163, 85, 114, 108 }; }

        /// <summary>
        /// Writes a two-entry map, or Nil for a null model.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketUrlPurchaseModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            IFormatterResolver formatterResolver = options.Resolver;
            // Must equal the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Label());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Label, options);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
        }

        /// <summary>
        /// Reads entries in any order; a missing key leaves its string null.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsMarketUrlPurchaseModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth under the configured limit; lowered before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The count comes from the input, so a map with extra entries has them skipped rather
            // than rejected.
            var length = reader.ReadMapHeader();
            var __Label__ = default(string);
            var __Url__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Only lengths 3 and 5 can match; every other key goes to the default case and its
                // value is skipped.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 3:
                        // Same constant the seller formatter uses for Url.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157uL) { goto FAIL; }

                        __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 465557414220uL) { goto FAIL; }

                        __Label__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }

            }

            // Constructor takes Label then Url; both are strings, so swapping them would still
            // compile.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketUrlPurchaseModel(__Label__, __Url__);
            // Undoes the DepthStep above.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
