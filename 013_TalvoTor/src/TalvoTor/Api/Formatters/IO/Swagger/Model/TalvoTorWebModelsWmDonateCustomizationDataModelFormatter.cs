/*
 * Converts donate customization data, six string properties, to and from a MessagePack map keyed
 * by strings. Serialize writes all six pairs in a fixed order through the resolver's string
 * formatter. Deserialize reads them in any order, chooses the target by key length and then by
 * exact bytes, skips what it does not recognize, and passes the six values to the model's
 * constructor. For the properties it shares with the link customization formatter, it repeats the
 * same key spans and matching, and each class keeps its own copies.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using MessagePack;

    public sealed class TalvoTorWebModelsWmDonateCustomizationDataModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCustomizationDataModel>
    {

        /// <summary>
        /// Serialize writes each span whole, header byte included. Title and Purpose are matched on
        /// read by GetKey constants, so only the longer keys' spans are also used by Deserialize,
        /// through Slice(1).
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[] { 165, 84, 105, 116, 108, 101 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_Recipient() { return new byte[] { 169, 82, 101, 99, 105, 112, 105, 101, 110, 116 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_Purpose() { return new byte[] { 167, 80, 117, 114, 112, 111, 115, 101 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_BackgroundImageUrl() { return new byte[] { 178, 66, 97, 99, 107, 103, 114, 111, 117, 110, 100, 73, 109, 97, 103, 101, 85, 114, 108 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_AvatarImageUrl() { return new byte[] { 174, 65, 118, 97, 116, 97, 114, 73, 109, 97, 103, 101, 85, 114, 108 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_DefaultTheme() { return new byte[] { 172, 68, 101, 102, 97, 117, 108, 116, 84, 104, 101, 109, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCustomizationDataModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Six pairs are declared and six are written, so the two must change together.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Recipient());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Recipient, options);
            writer.WriteRaw(GetSpan_Purpose());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purpose, options);
            writer.WriteRaw(GetSpan_BackgroundImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.BackgroundImageUrl, options);
            writer.WriteRaw(GetSpan_AvatarImageUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AvatarImageUrl, options);
            writer.WriteRaw(GetSpan_DefaultTheme());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DefaultTheme, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCustomizationDataModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises and checks nesting depth against the options' limit; the reader.Depth--
            // before the return restores it for the caller.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // All six start null and stay null for any key missing from the input; a repeated key
            // overwrites the earlier value.
            string __Title__ = null;
            string __Recipient__ = null;
            string __Purpose__ = null;
            string __BackgroundImageUrl__ = null;
            string __AvatarImageUrl__ = null;
            string __DefaultTheme__ = null;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Every key here has a distinct length, so each case holds one candidate. A wrong
                // key of a used length fails its single comparison and is skipped.
                switch (stringKey.Length)
                {
                    case 5:
                        // The five- and seven-byte keys are compared as a ulong from
                        // AutomataKeyGen.GetKey against a constant, while the longer keys use
                        // SequenceEqual.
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
                    case 18:
                        // Case 18 matches a key whose span array is 19 bytes; dropping the header
                        // byte leaves the 18 bytes that are compared.
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_BackgroundImageUrl().Slice(1)))
                        {
                            __BackgroundImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 14:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_AvatarImageUrl().Slice(1)))
                        {
                            __AvatarImageUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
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

                // Reached only for unrecognized keys. Skip consumes the value so the next read
                // lands on the next key.
                reader.Skip();
            }

            // Absent properties reach the constructor as null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCustomizationDataModel(__Title__, __Recipient__, __Purpose__, __BackgroundImageUrl__, __AvatarImageUrl__, __DefaultTheme__);
            reader.Depth--;
            return ____result;
        }
    }
}
