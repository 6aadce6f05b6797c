/*
 * Converts the paged list view of user public data to and from a two-entry MessagePack map keyed
 * by property names. Serialize writes the count as a plain integer. It hands the item list to the
 * list formatter from options.Resolver, which in turn needs a formatter for the element type.
 * Deserialize accepts the two keys in any order, skips unknown ones and builds the result through
 * its constructor.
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
    public sealed class TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel>
    {
        /// <summary>
        /// Written whole by WriteRaw. Deserialize compares against Slice(1) of each span, dropping
        /// the first byte so that only the key text is compared.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_CountAll() => new byte[9] { 168, 67, 111, 117, 110, 116, 65, 108, 108 };
        private static System.ReadOnlySpan<byte> GetSpan_Items() => new byte[6] { 165, 73, 116, 101, 109, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if(value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The header count of 2 must stay equal to the number of pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_CountAll());
            // CountAll is written independently of Items, so nothing here keeps it equal to the
            // list's length.
            writer.Write(value.CountAll);
            writer.WriteRaw(GetSpan_Items());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>>().Serialize(ref writer, value.Items, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil yields a null model, the counterpart of Serialize's WriteNil.
            if(reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map toward the nesting limit in options.Security, and the
            // Depth-- before returning releases it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing CountAll stays 0, and a missing Items stays null rather than becoming an
            // empty list.
            var __CountAll__ = default(int);
            var __Items__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>);
            
            for(int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The two keys have different lengths, 8 and 5, so each length case needs only one
                // packed-ulong comparison from GetKey.
                switch (stringKey.Length)
                {
                    case 8:
                        ulong key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key)
                        {
                            case 7812691421906169667UL: // CountAll:
                                __CountAll__ = reader.ReadInt32();
                                continue;
                            default: 
                                break;
                        }
                        break;
                    case 5:
                        ulong key2 = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                        switch (key2)
                        {
                            case 495756604489UL: // Items:
                                __Items__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserPublicDataViewModel>>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                        break;
                    default:
                        break;
                }
                
                // Only unmatched keys reach this point, and skipping their values keeps the reader
                // on the next key. A repeated key is simply read again, and the later value wins.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel(__CountAll__, __Items__);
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
