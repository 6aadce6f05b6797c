/*
 * Converts the SBP settings model to and from a three-entry MessagePack map: two booleans and a
 * list of agreement models. Serialize writes the keys in a fixed order, the booleans directly and
 * the list through the resolver's List formatter. Deserialize accepts the entries in any order.
 * Both 9-byte boolean keys share one length bucket and are told apart by a packed integer from
 * AutomataKeyGen plus a check of the one byte left over. The 21-byte list key is compared byte for
 * byte.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
	    using global::System;
	    using System.Buffers;
	    using System.Collections.Generic;
	    using global::IO.Swagger.Client;
		using global::IO.Swagger.Model;


    public sealed class TalvoTorWebModelsSbpSbpSettingsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpSettingsModel>
    {
        /// <summary>
        /// Each span holds one key already encoded as a MessagePack string, header byte first;
        /// Serialize writes them raw, and Deserialize uses Slice(1) where it compares bytes.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_IsDefault() { return new byte[] { 169, 73, 115, 68, 101, 102, 97, 117, 108, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_IsEnabled() { return new byte[] { 169, 73, 115, 69, 110, 97, 98, 108, 101, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MakeDefaultAgreements() { return new byte[] { 181, 77, 97, 107, 101, 68, 101, 102, 97, 117, 108, 116, 65, 103, 114, 101, 101, 109, 101, 110, 116, 115 }; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpSettingsModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Must equal the three key/value pairs written below; adding a property means raising
            // it and adding a matching case in Deserialize.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_IsDefault());
            writer.Write(value.IsDefault);
            writer.WriteRaw(GetSpan_IsEnabled());
            writer.Write(value.IsEnabled);
            writer.WriteRaw(GetSpan_MakeDefaultAgreements());
            // How the agreement elements are encoded depends on the formatter the resolver
            // supplies for the list and its element type.
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsSbpAgreementModel>>(formatterResolver).Serialize(ref writer, value.MakeDefaultAgreements, options);
        }

        public  global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpSettingsModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent boolean keys stay false and an absent list key stays null; the constructor
            // receives these defaults unchanged.
            bool __IsDefault__ = default(bool);
            bool __IsEnabled__ = default(bool);
            System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsSbpAgreementModel> __MakeDefaultAgreements__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsSbpAgreementModel>);

            for (int i = 0; i < length; i++)
            {
                var ____key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (____key.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;

                    case 9:
                    // GetKey packs the first 8 bytes of the key into a ulong and advances ____key
                    // past them, leaving one byte for the checks in each case.
                    switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key))
                    {
                        case 7308324465916867401UL:  // IsEnabled
                        // The 8-byte prefix alone does not prove the key, so the leftover byte is
                        // compared too. A mismatch jumps to the inner default and from there to
                        // FAIL, which skips the value.
                        if(____key[0] != 100) goto default;
                        __IsEnabled__ = reader.ReadBoolean();
                        break;
                        case 7815259820784907081UL:  // IsDefault
                        if(____key[0] != 116) goto default;
                        __IsDefault__ = reader.ReadBoolean();
                        break;
                        default:
                        goto FAIL;
                    }

                    // Leaves the outer length switch after a matched boolean key, ending this
                    // iteration without skipping anything.
                    break;
                    case 21:
                    // The only 21-byte key accepted is the agreements key, compared in full after
                    // dropping the span's header byte.
                    if(!global::System.MemoryExtensions.SequenceEqual<byte>(____key, GetSpan_MakeDefaultAgreements().Slice(1))) goto FAIL;
                    __MakeDefaultAgreements__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsSbpAgreementModel>>(formatterResolver).Deserialize(ref reader, options);
                    break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSbpSbpSettingsModel(__IsDefault__, __IsEnabled__, __MakeDefaultAgreements__);
            reader.Depth--;
            return ____result;
        }
    }

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
