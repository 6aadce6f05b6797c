/*
 * Converts donate link customization data, four string properties, to and from a MessagePack map
 * keyed by strings. Serialize writes all four pairs in a fixed order using the resolver's string
 * formatter. Deserialize accepts them in any order, matches each key by length and then by its
 * bytes, skips unknown keys, and passes the four values to the model's constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using MessagePack;

    public sealed class TalvoTorWebModelsWmDonateCreateLinkCustomizationDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkCustomizationData>
    {

        /// <summary>
        /// The first byte of each key span is a header that Serialize writes along with the body,
        /// while Deserialize compares only the body. The Title and Purpose keys are matched on read
        /// through AutomataKeyGen.GetKey, so their spans serve Serialize alone.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[] { 165, 84, 105, 116, 108, 101 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_Recipient() { return new byte[] { 169, 82, 101, 99, 105, 112, 105, 101, 110, 116 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_Purpose() { return new byte[] { 167, 80, 117, 114, 112, 111, 115, 101 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_DefaultTheme() { return new byte[] { 172, 68, 101, 102, 97, 117, 108, 116, 84, 104, 101, 109, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkCustomizationData value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Four pairs follow, and this count must change with them.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Recipient());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Recipient, options);
            writer.WriteRaw(GetSpan_Purpose());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purpose, options);
            writer.WriteRaw(GetSpan_DefaultTheme());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DefaultTheme, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkCustomizationData Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's nesting depth and checks it against the options' security limit;
            // the reader.Depth-- at the end restores it.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Values stay null unless their key is read, and a repeated key overwrites the earlier
            // value.
            string __Title__ = null;
            string __Recipient__ = null;
            string __Purpose__ = null;
            string __DefaultTheme__ = null;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        // Short keys are compared as one ulong that AutomataKeyGen.GetKey builds
                        // from the key bytes, checked against a constant. Longer keys, like the
                        // nine-byte key in case 9, use SequenceEqual against the span body: its
                        // 10-byte array minus the header byte.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435611265364UL)
                        {
                            __Title__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 9:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Recipient().Slice(1)))
                        {
                            __Recipient__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28555895112889680UL)
                        {
                            __Purpose__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DefaultTheme().Slice(1)))
                        {
                            __DefaultTheme__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Keys of other lengths, or of a matching length with other bytes, land here and
                // have their value skipped. Fields this model lacks are thus ignored rather than
                // causing a failure.
                reader.Skip();
            }

            // The constructor gets null for every key absent from the input.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkCustomizationData(__Title__, __Recipient__, __Purpose__, __DefaultTheme__);
            reader.Depth--;
            return ____result;
        }
    }
}
