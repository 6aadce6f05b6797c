/*
 * Encodes the share view model as a seven-entry MessagePack map with the keys Type, Id, Url,
 * Title, Desc, MediaId and Versions. Serialize writes Id as a plain integer and sends the enum,
 * strings and string dictionary through resolver formatters. Deserialize switches on key length,
 * compares packed key integers and skips unknown keys. It then hands the collected values to the
 * constructor, whose parameter order differs from the map order.
 */
using System;
using System.Buffers;
using MessagePack;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCaldeTorShareViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel>
    {

        /// <summary>
        /// Each span is its key with the header byte included, ready for WriteRaw. Deserialize
        /// compares against packed integers rather than these spans, since every key here fits in
        /// eight bytes.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[5] { 164, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[4] { 163, 85, 114, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[6] { 165, 84, 105, 116, 108, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Desc() { return new byte[5] { 164, 68, 101, 115, 99 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MediaId() { return new byte[8] { 167, 77, 101, 100, 105, 97, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Versions() { return new byte[9] { 168, 86, 101, 114, 115, 105, 111, 110, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Seven pairs are written below, and the count must match them exactly.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Id());
            // The Int32 Id goes straight to the writer, which picks the smallest integer encoding
            // for the value.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Desc());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Desc, options);
            writer.WriteRaw(GetSpan_MediaId());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.MediaId, options);
            writer.WriteRaw(GetSpan_Versions());
            // The string-to-string dictionary is written by the resolver's dictionary formatter,
            // and a null Versions goes through that formatter as well.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<global::System.String, global::System.String>>().Serialize(ref writer, value.Versions, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel.TypeEnum);
            // Values stay at these defaults when a key is missing, so an absent Id becomes 0 and
            // absent strings or Versions become null.
            var __Id__ = default(global::System.Int32);
            var __Url__ = default(global::System.String);
            var __Title__ = default(global::System.String);
            var __Desc__ = default(global::System.String);
            var __MediaId__ = default(global::System.String);
            var __Versions__ = default(global::System.Collections.Generic.Dictionary<global::System.String, global::System.String>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            __Id__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7107157UL)
                        {
                            __Url__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 4:
                        {
                            // Desc and Type share length 4, so GetKey runs once and its result is
                            // tested against two constants. GetKey advances stringKey, so calling
                            // it a second time would not see the same bytes.
                            var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                            if (key == 1668506948UL)
                            {
                                __Desc__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                continue;
                            }

                            // This is the second 4-byte candidate. A 4-byte key matching neither
                            // constant breaks out to Skip.
                            if (key == 1701869908UL)
                            {
                                __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel.TypeEnum>().Deserialize(ref reader, options);
                                continue;
                            }
                        }

                        break;
                    case 5:
                        // Title is the only 5-byte key, so a single comparison decides it.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435611265364UL)
                        {
                            __Title__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28228180399908173UL)
                        {
                            __MediaId__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 8317708060499010902UL)
                        {
                            __Versions__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<global::System.String, global::System.String>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Unmatched keys of any length have their values skipped here, which keeps the
                // loop reading a key at the start of each iteration.
                reader.Skip();
            }

            // The constructor takes Id first and Type fifth, unlike the write order, so arguments
            // must be passed by this parameter list and not by map order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorShareViewModel(__Id__, __Url__, __Title__, __Desc__, __Type__, __MediaId__, __Versions__);
            reader.Depth--;
            return ____result;
        }
    }
}
