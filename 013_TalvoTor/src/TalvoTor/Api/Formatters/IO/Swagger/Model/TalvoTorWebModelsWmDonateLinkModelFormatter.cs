/*
 * Converts the donate link model to and from a three-entry MessagePack map holding a Guid id, a
 * display name and a nested customization object. The id and the nested object are encoded by
 * formatters that options.Resolver looks up by type; the name goes through the string formatter.
 * Deserialize accepts the entries in any order, identifies each key by length and then exact
 * bytes, skips unknown keys, and builds the model once all entries are read.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using CodeGenHelpers = MessagePack.Internal.CodeGenHelpers;
using AutomataKeyGen = MessagePack.Internal.AutomataKeyGen;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmDonateLinkModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkModel>
    {
        /// <summary>
        /// Each span is one header byte followed by the key bytes; WriteRaw emits it whole, and
        /// matching compares Slice(1).
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        private static System.ReadOnlySpan<byte> GetSpan_DisplayName() { return new byte[12] { 171, 68, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101 }; }
        private static System.ReadOnlySpan<byte> GetSpan_Customization() { return new byte[14] { 173, 67, 117, 115, 116, 111, 109, 105, 122, 97, 116, 105, 111, 110 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // Must match the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Id());
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.Id, options);
            writer.WriteRaw(GetSpan_DisplayName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DisplayName, options);
            writer.WriteRaw(GetSpan_Customization());
            // The customization here is a different type from the one in the edit model, so the
            // resolver supplies a different formatter for it.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateWmidLinkCustomizationModel>().Serialize(ref writer, value.Customization, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep is paired with the reader.Depth-- before the return; the nil path skips
            // both.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Id__ = default(global::System.Guid);
            var __DisplayName__ = default(string);
            var __Customization__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmDonateWmidLinkCustomizationModel);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                // Lengths 2, 11 and 13 are distinct, so each case has one candidate, and other
                // lengths skip their value.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        // The two-byte key is compared as a packed ulong instead of with
                        // SequenceEqual.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }
                        __Id__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        if (!(stringKey.SequenceEqual(GetSpan_DisplayName().Slice(1)))) { goto FAIL; }
                        __DisplayName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 13:
                        if (!(stringKey.SequenceEqual(GetSpan_Customization().Slice(1)))) { goto FAIL; }
                        __Customization__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateWmidLinkCustomizationModel>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // A missing id stays Guid.Empty, and a missing name or customization stays null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkModel(__Id__, __DisplayName__, __Customization__);
            reader.Depth--;
            return ____result;
        }
    }
}
