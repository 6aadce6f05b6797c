/*
 * Converts the option-value model to and from a four-entry MessagePack map keyed by property-name
 * strings. Serialize writes each pre-encoded key raw, followed by its value. Deserialize walks the
 * entries present in the input, matches each key by length and content, and keeps the values in
 * locals. Those locals are then passed to the model's constructor. Elements of the option model's
 * Values list pass through this formatter when the resolver returns it for this type.
 */
#pragma warning disable 1591
#pragma warning disable 168

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketGoodOptionValueModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionValueModel>
    {

        /// <summary>
        /// Each span holds a leading header byte plus the key text. WriteRaw emits it whole, and
        /// the Slice(1) comparison drops the header.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Value() { return new byte[] {165, 86, 97, 108, 117, 101}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Text() { return new byte[] {164, 84, 101, 120, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_IsDefault() { return new byte[] {169, 73, 115, 68, 101, 102, 97, 117, 108, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Modify() { return new byte[] {166, 77, 111, 100, 105, 102, 121}; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionValueModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the four pairs written below, or a reader will misalign on the
            // following data.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_IsDefault());
            // IsDefault uses the writer's primitive overload with no resolver lookup, and
            // Deserialize reads it back as a 32-bit integer.
            writer.Write(value.IsDefault);
            writer.WriteRaw(GetSpan_Modify());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Modify, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionValueModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is raised here and lowered again just before the return, so the security limit
            // counts only the current nesting.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop follows the entry count in the input. Absent keys leave defaults, and
            // repeated keys overwrite earlier values.
            var length = reader.ReadMapHeader();
            var __Value__ = default(string);
            var __Text__ = default(string);
            var __IsDefault__ = default(int);
            var __Modify__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // All four keys differ in length, so each case needs a single check to accept or
                // reject.
                switch (stringKey.Length)
                {
                    default:
                    // An unmatched key's value is skipped so the reader stays aligned on the next
                    // key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435761733974UL) goto FAIL;
                        goto FORMAT_0;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1954047316UL) goto FAIL;
                        goto FORMAT_1;
                    case 9:
                        // The nine-byte key is compared byte for byte with the stored span minus
                        // its header byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_IsDefault().Slice(1))) goto FAIL;
                        goto FORMAT_2;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 133480761814861UL) goto FAIL;
                        goto FORMAT_3;
                }

                // Every label consumes one value, then the loop moves on to the next key.
                FORMAT_0:
                __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_1:
                __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_2:
                __IsDefault__ = reader.ReadInt32();
                continue;
                FORMAT_3:
                __Modify__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
            }

            // Argument order must follow the model's constructor parameters.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionValueModel(__Value__, __Text__, __IsDefault__, __Modify__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 1591
