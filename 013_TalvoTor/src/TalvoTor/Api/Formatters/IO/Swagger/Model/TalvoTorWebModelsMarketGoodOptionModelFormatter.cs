#pragma warning disable 1591
#pragma warning disable 168

using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMarketGoodOptionModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionModel>
    {

        /// <summary>
        /// Each helper returns a key already encoded for the wire: a leading header byte and then
        /// the key text. Serialize can therefore copy it unchanged with WriteRaw, and Deserialize
        /// can compare against it after Slice(1) drops the header.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] {164, 78, 97, 109, 101}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Comment() { return new byte[] {167, 67, 111, 109, 109, 101, 110, 116}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Label() { return new byte[] {165, 76, 97, 98, 101, 108}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[] {164, 84, 121, 112, 101}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_IsRequired() { return new byte[] {170, 73, 115, 82, 101, 113, 117, 105, 114, 101, 100}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Values() { return new byte[] {166, 86, 97, 108, 117, 101, 115}; }

        /// <summary>
        /// The entries are written in a fixed order, but Deserialize matches by key, so the order
        /// here does not have to match any order on the reading side.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                // Nil is what Deserialize's TryReadNil checks first, so a null model round-trips
                // as null rather than as an empty map.
                writer.WriteNil();
                return;
            }

            // The resolver is looked up once and reused for every string property and for the list
            // of option values.
            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below. If a property is
            // added or removed without changing it, readers lose their place in the stream.
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Comment());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Comment, options);
            writer.WriteRaw(GetSpan_Label());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Label, options);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_IsRequired());
            // IsRequired goes through the writer's primitive overload, not a resolver formatter.
            // Deserialize reads it back with ReadInt32.
            writer.Write(value.IsRequired);
            writer.WriteRaw(GetSpan_Values());
            // The list is handed to the resolver's list formatter, which in turn formats each
            // element with the element type's own formatter.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionValueModel>>().Serialize(ref writer, value.Values, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and enforces the options' security
            // limit. The matching Depth-- before return keeps the count right for nested
            // formatters such as the option-value list.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop runs once per entry actually present, not six times. Missing keys leave
            // their locals at default (null strings, zero, null list), and a key that appears
            // twice keeps its last value.
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);
            var __Comment__ = default(string);
            var __Label__ = default(string);
            var __Type__ = default(string);
            var __IsRequired__ = default(int);
            var __Values__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionValueModel>);

            for (int i = 0; i < length; i++)
            {
                // Only the key's bytes without their header come back, so switching on the length
                // rules out most keys before any content is compared.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // For an unknown key, Skip discards the value that follows so the next read
                    // starts on the next key. Without it, that value would be misread as a key.
                    FAIL:
                        reader.Skip();
                        continue;
                    // Two keys have length 4. GetKey turns the bytes into one integer, and the
                    // inner switch picks between the two candidates or falls to FAIL.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL:
                                goto FORMAT_0;                            case 1701869908UL:
                                goto FORMAT_3;                            default:
                                goto FAIL;
                        }

                    // Only one known key has each of the lengths 7, 5 and 6, so a single
                    // comparison accepts or rejects it.
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772479205076803UL) goto FAIL;
                        goto FORMAT_1;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 465557414220UL) goto FAIL;
                        goto FORMAT_2;
                    case 10:
                        // This ten-byte key is checked byte for byte against the stored span with
                        // its header byte sliced off.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_IsRequired().Slice(1))) goto FAIL;
                        goto FORMAT_4;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 126879598928214UL) goto FAIL;
                        goto FORMAT_5;
                }

                // Each label reads exactly one value and continues the loop, so every iteration
                // consumes one key and one value.
                FORMAT_0:
                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_1:
                __Comment__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_2:
                __Label__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_3:
                __Type__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
                FORMAT_4:
                __IsRequired__ = reader.ReadInt32();
                continue;
                FORMAT_5:
                __Values__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionValueModel>>().Deserialize(ref reader, options);
                continue;
            }

            // Locals are passed in the order of the model's constructor parameters. A reordered or
            // added parameter must be matched here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodOptionModel(__Name__, __Comment__, __Label__, __Type__, __IsRequired__, __Values__);
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 1591
