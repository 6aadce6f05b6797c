/*
 * Converts the donate link options model to and from a MessagePack map with two string keys. The
 * first key holds an int written inline, and the second holds a list of link options whose
 * formatter, like the element formatter behind it, must come from options.Resolver. Deserialize
 * reads the keys in any order, skips unknown ones, leaves missing ones at their defaults and
 * builds the model through its constructor.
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
    public sealed class TalvoTorWebModelsWmDonateLinkOptionsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOptionsModel>
    {
        /// <summary>
        /// Written whole on output. On input Slice(1) drops the first byte, leaving only the key
        /// text to compare.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_MaxLinkCount() => new byte[13] { 172, 77, 97, 120, 76, 105, 110, 107, 67, 111, 117, 110, 116 };
        private static System.ReadOnlySpan<byte> GetSpan_Themes() => new byte[7] { 166, 84, 104, 101, 109, 101, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOptionsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count of 2 must match the number of pairs written below, or readers lose
            // their place in the stream.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_MaxLinkCount());
            writer.Write(value.MaxLinkCount);
            writer.WriteRaw(GetSpan_Themes());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOption>>().Serialize(ref writer, value.Themes, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOptionsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil yields null, which is what Serialize writes for a null model.
            if(reader.TryReadNil())
            {
                return null;
            }

            // Each DepthStep raises the depth that options.Security checks against its limit, and
            // the Depth-- before returning undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent keys leave MaxLinkCount at 0 and Themes null, not an empty list.
            var __MaxLinkCount__ = default(int);
            var __Themes__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOption>);
            
            for(int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 12:
                        // The 13-byte span minus its first byte gives the 12 bytes that this case
                        // expects. The comparison is byte-exact and case-sensitive.
                        if(global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_MaxLinkCount().Slice(1)))
                        {
                            // ReadInt32 throws if the value is not an integer that fits in an int.
                            __MaxLinkCount__ = reader.ReadInt32();
                            continue;
                        }
                        
                        break;
                    case 6:
                        // GetKey packs a short key into one ulong, so one integer comparison
                        // decides the match.
                        ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key)
                        {
                            case 126879464253524UL: // Themes:
                                __Themes__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOption>>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    default:
                        break;
                }
                
                // Every match ends in continue, so only unknown keys get here, and their values
                // are skipped to stay aligned.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateLinkOptionsModel(__MaxLinkCount__, __Themes__);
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
