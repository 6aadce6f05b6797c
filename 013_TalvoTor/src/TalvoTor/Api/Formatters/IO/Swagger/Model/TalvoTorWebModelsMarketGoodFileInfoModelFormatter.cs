/*
 * Converts a good file info model to and from a four-entry MessagePack map keyed by property
 * names: two strings, a nullable DateTime and an int. Serialize emits the keys in a fixed order
 * and writes most values through the resolver, but writes Size directly as an integer. Deserialize
 * accepts entries in any order, ignores keys it does not recognise, and builds the model through
 * its four-argument constructor. Absent keys therefore arrive as null, null, null and zero.
 */
#pragma warning disable CS8618
#nullable enable

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketGoodFileInfoModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodFileInfoModel>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Name() => new byte[5] { 164, 78, 97, 109, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_TrialVersionUrl() => new byte[16] { 175, 84, 114, 105, 97, 108, 86, 101, 114, 115, 105, 111, 110, 85, 114, 108 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Date() => new byte[5] { 164, 68, 97, 116, 101 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Size() => new byte[5] { 164, 83, 105, 122, 101 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodFileInfoModel? value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model is written as nil, and Deserialize's TryReadNil turns nil back into
            // null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_TrialVersionUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.TrialVersionUrl, options);
            writer.WriteRaw(GetSpan_Date());
            // A null Date goes through the nullable formatter, so it is written as nil and the key
            // stays in the map.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Serialize(ref writer, value.Date, options);
            writer.WriteRaw(GetSpan_Size());
            // Written as a MessagePack integer whose width depends on the value. Deserialize reads
            // it back with ReadInt32.
            writer.Write(value.Size);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodFileInfoModel? Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __Name__ = default;
            string __TrialVersionUrl__ = default;
            global::System.DateTime? __Date__ = default;
            int __Size__ = default;
            // Runs once for each entry announced by the header. An empty map produces a model
            // holding only defaults.
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                        ENTRY:
                        reader.Skip();
                        continue;
                    // Three keys share this length, so the packed key value picks among them, and
                    // any other four-byte key is skipped.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1702125892UL:
                                __Date__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Deserialize(ref reader, options);
                                continue;
                            case 1702521171UL:
                                __Size__ = reader.ReadInt32();
                                continue;
                            default:
                                goto ENTRY;
                        }

                    // This longer key is compared byte by byte instead of through GetKey. Slice(1)
                    // drops the span's first byte so that the rest lines up with the key bytes
                    // ReadStringSpan returned.
                    case 15:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, global::TalvoTor.Api.Formatters.IO.Swagger.Model.TalvoTorWebModelsMarketGoodFileInfoModelFormatter.GetSpan_TrialVersionUrl().Slice(1))) goto ENTRY;
                        __TrialVersionUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodFileInfoModel(__Name__, __TrialVersionUrl__, __Date__, __Size__);
            // Undoes the earlier DepthStep so that sibling values are checked against the right
            // nesting depth.
            reader.Depth--;
            return ____result;
        }
    }

}
#pragma warning restore 219
#pragma warning restore 612
#pragma warning restore 618
#pragma warning restore 168
#pragma warning restore CS8618
#nullable restore
