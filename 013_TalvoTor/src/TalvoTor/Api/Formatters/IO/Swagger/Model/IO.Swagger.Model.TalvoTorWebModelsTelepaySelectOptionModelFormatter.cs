/*
 * Converts TalvoTorWebModelsTelepaySelectOptionModel objects to and from a three-entry MessagePack
 * map, or nil for a null object. Serialize writes Label, Value and Names in that order, each
 * through the formatter that options.Resolver supplies for its type. Deserialize reads entries in
 * any order. Every recognised key has the same length, so a single length test comes before a
 * switch on the packed key, and anything else is skipped. Missing keys leave the matching
 * constructor argument null.
 */
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTelepaySelectOptionModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Label() => new byte[6] { 165, 76, 97, 98, 101, 108 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Value() => new byte[6] { 165, 86, 97, 108, 117, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Names() => new byte[6] { 165, 78, 97, 109, 101, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // This count must stay equal to the number of pairs written below, or a reader would
            // lose its place in the data that follows.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Label());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Label, options);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
            writer.WriteRaw(GetSpan_Names());
            // GetFormatterWithVerify throws if the resolver has no formatter for the requested
            // type, so the resolver in options must cover both string and List<string>.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.Names, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
                return null;

            // This pairs with the decrement before the return, which keeps reader.Depth balanced
            // for the caller.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int num1 = reader.ReadMapHeader();
            string label = null;
            string optionValue = null;
            global::System.Collections.Generic.List<string> names = null;
            for (int index = 0; index < num1; ++index)
            {
                global::System.ReadOnlySpan<byte> span = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                if (span.Length == 5)
                {
                    // Each case constant is the packed form of one key, and on a match continue
                    // bypasses Skip so the value is read exactly once.
                    switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref span))
                    {
                        case 435761733974UL:
                            optionValue = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        case 465557414220UL:
                            label = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        case 495622906190UL:
                            names = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                            continue;
                    }
                }
                // This line is reached for keys of another length or an unmatched packed value;
                // Skip discards the value so the next iteration starts at a key.
                reader.Skip();
            }

            // The constructor takes label, value and names in that order, and optionValue holds
            // the Value entry.
            global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel selectOptionModel = new global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel(label, optionValue, names);
            --reader.Depth;
            return selectOptionModel;
        }
    }
}
