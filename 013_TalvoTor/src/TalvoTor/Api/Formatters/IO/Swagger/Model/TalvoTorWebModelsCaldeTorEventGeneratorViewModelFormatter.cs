/*
 * Converts the event-generator model, an int Id, the strings Name, Desc, Url and GroupName, and a
 * list of icons, to and from a six-entry MessagePack map. Serialize writes nil for a null model.
 * Otherwise it writes each pre-encoded key and its value, with the strings and the icon list
 * handled by the formatters the resolver returns. Deserialize sorts each key by its byte length
 * and then confirms it by a GetKey number, or by a full byte comparison for the key longer than
 * eight bytes. It jumps to a FORMAT label that reads the value, skips unknown keys, and builds the
 * model through its constructor.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using System.Collections.Generic;

#pragma warning disable 219

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    
    public sealed class TalvoTorWebModelsCaldeTorEventGeneratorViewModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventGeneratorViewModel>
    {
        /// <summary>
        /// Each helper is one header byte followed by the key bytes. Slice(1) drops that header
        /// byte when a key is compared below.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[1 + 2] { 162, 73, 100 };
        private static ReadOnlySpan<byte> GetSpan_Name() => new byte[1 + 4] { 164, 78, 97, 109, 101 };
        private static ReadOnlySpan<byte> GetSpan_Desc() => new byte[1 + 4] { 164, 68, 101, 115, 99 };
        private static ReadOnlySpan<byte> GetSpan_Url() => new byte[1 + 3] { 163, 85, 114, 108 };
        private static ReadOnlySpan<byte> GetSpan_Icons() => new byte[1 + 5] { 165, 73, 99, 111, 110, 115 };
        private static ReadOnlySpan<byte> GetSpan_GroupName() => new byte[1 + 9] { 169, 71, 114, 111, 117, 112, 78, 97, 109, 101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventGeneratorViewModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of six must match the six pairs written below.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Desc());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Desc, options);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_Icons());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>>().Serialize(ref writer, value.Icons, options);
            writer.WriteRaw(GetSpan_GroupName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.GroupName, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventGeneratorViewModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Any key that never arrives keeps its default: Id is 0, and the strings and the icon
            // list are null.
            int __Id__ = default;

            string __Name__ = default;

            string __Desc__ = default;

            string __Url__ = default;

            List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel> __Icons__ = default;

            string __GroupName__ = default;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                // The lengths are 2 for Id, 3 for Url, 4 for Name and Desc, 5 for Icons and 9 for
                // GroupName. Only Name and Desc share a length, so only case 4 needs a second
                // switch.
                switch (stringKey.Length)
                {
                    default:
                        ENTRY_NORMAL:
                        reader.Skip();
                        continue;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto ENTRY_NORMAL;
                        __Id__ = reader.ReadInt32();
                        // This must be continue and not break. A break would leave the switch and
                        // fall into FORMAT_Name, which would overwrite Name with the next map
                        // value.
                        continue;
                    case 4:
                        // Name and Desc are both four bytes long, so the number from GetKey
                        // chooses between them. Any other four-byte key is skipped.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL:
                                goto FORMAT_Name;
                            case 1668506948UL:
                                goto FORMAT_Desc;
                            default:
                                goto ENTRY_NORMAL;
                        }
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL) goto ENTRY_NORMAL;
                        goto FORMAT_Url;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495774032713UL) goto ENTRY_NORMAL;
                        goto FORMAT_Icons;
                    case 9:
                        // This key is nine bytes long, which is more than one GetKey number holds.
                        // It is therefore compared byte by byte against the stored span without
                        // its header byte.
                        if (!GetSpan_GroupName().Slice(1).SequenceEqual(stringKey)) goto ENTRY_NORMAL;
                        goto FORMAT_GroupName;
                }
                // Each label reads one value and continues, so the label order matters only for
                // the last one, which runs on to the end of the loop.
                FORMAT_Name: __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options); continue;
                FORMAT_Desc: __Desc__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options); continue;
                FORMAT_Url: __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options); continue;
                FORMAT_Icons: __Icons__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorIconViewModel>>().Deserialize(ref reader, options); continue;
                FORMAT_GroupName: __GroupName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
            }

            // The six values are passed to the constructor by position, in the order Id, Name,
            // Desc, Url, Icons, GroupName.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorEventGeneratorViewModel(__Id__, __Name__, __Desc__, __Url__, __Icons__, __GroupName__);
            reader.Depth--;
            return ____result;
        }
    }
}
