/*
 * Serializes the top-up method model, an int Id and the strings Url, Title and Name, as a
 * four-entry MessagePack map and reads it back. In Deserialize all four names have different byte
 * lengths, so the length alone picks one candidate and one GetKey comparison confirms it. Values
 * under unknown keys are skipped, and missing keys leave zero or null.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupMethodsMethodModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupMethodsMethodModel>
    {
        /// <summary>
        /// Each span holds a header byte followed by the name. Serialize writes it unchanged with
        /// WriteRaw.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[]{162, 73, 100}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[]{163, 85, 114, 108}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[]{165, 84, 105, 116, 108, 101}; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[]{164, 78, 97, 109, 101}; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupMethodsMethodModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Four pairs are written below, and this count must match them.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Id());
            // Id is an int and goes straight to the writer without a resolver lookup.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Name, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupMethodsMethodModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth with a limit check. The Depth decrement before the return
            // balances it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Id__ = default(global::System.Int32);
            var __Url__ = default(global::System.String);
            var __Title__ = default(global::System.String);
            var __Name__ = default(global::System.String);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each length case has exactly one candidate name. A key of that length that
                // differs, for example another three-byte key in place of Url, fails the GetKey
                // test, breaks out and has its value skipped.
                switch (stringKey.Length)
                {
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL)
                        {
                            break;
                        }

                        // ReadInt32 throws if the value is not an integer or does not fit in 32
                        // bits.
                        __Id__ = reader.ReadInt32();
                        continue;
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL)
                        {
                            break;
                        }

                        __Url__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435611265364UL)
                        {
                            break;
                        }

                        __Title__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL)
                        {
                            break;
                        }

                        __Name__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                        continue;
                    default:
                        break;
                }

                // Reached only by unmatched keys; skipping their values keeps the next key in
                // place.
                reader.Skip();
            }

            // Values go to the constructor in its parameter order. For duplicated keys, the last
            // value wins.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupMethodsMethodModel(__Id__, __Url__, __Title__, __Name__);
            reader.Depth--;
            return ____result;
        }
    }
}
