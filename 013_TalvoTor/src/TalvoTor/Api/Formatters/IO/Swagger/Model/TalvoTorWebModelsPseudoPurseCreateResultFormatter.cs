/*
 * Converts the pseudo-purse creation result to and from a five-entry MessagePack map keyed by
 * property name. Purse is a nested object, delegated to the formatter the resolver supplies for
 * its type, so its nil handling and depth checks apply inside the outer map. Alert uses the
 * resolver's string formatter. The boolean, int and long fields are written and read directly.
 * Deserialize sorts keys by length: 2, 5, 18 or 20. It matches the short keys by GetKey value and
 * the long keys by bytes, then builds the result through its constructor.
 */
#pragma warning disable 649, 168
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Resolvers;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPseudoPurseCreateResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPseudoPurseCreateResult>
    {
        // Hash => 435728577872ul
        private static ReadOnlySpan<byte> GetSpan_Purse() => new byte[6] { 165, 80, 117, 114, 115, 101 };

        /// <summary>
        /// Twenty-one bytes; Slice(1) leaves twenty, so this span is compared only under case 20.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_ConfirmationRequired() => new byte[21] { 180, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 82, 101, 113, 117, 105, 114, 101, 100 };

        // Hash => 500135455809ul
        private static ReadOnlySpan<byte> GetSpan_Alert() => new byte[6] { 165, 65, 108, 101, 114, 116 };

        /// <summary>
        /// Nineteen bytes; after Slice(1) the comparison length is eighteen, matching case 18.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_ConfirmationLength() => new byte[19] { 178, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 76, 101, 110, 103, 116, 104 };

        // Hash => 25673ul
        private static ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };


        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPseudoPurseCreateResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count must match the five key/value pairs written below.
            writer.WriteMapHeader(5);

            writer.WriteRaw(GetSpan_Purse());
            // The resolver must supply a formatter for the nested type; GetFormatterWithVerify
            // throws if it has none, and a null Purse is left to that formatter.
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse>(formatterResolver).Serialize(ref writer, value.Purse, options);

            writer.WriteRaw(GetSpan_ConfirmationRequired());
            writer.Write(value.ConfirmationRequired);

            writer.WriteRaw(GetSpan_Alert());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Alert, options);

            writer.WriteRaw(GetSpan_ConfirmationLength());
            writer.Write(value.ConfirmationLength);

            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPseudoPurseCreateResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Counts this level of nesting before the nested Purse formatter adds its own; the
            // Depth-- below restores it.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A map without the Purse key leaves it null, and the other absent fields take false,
            // null or 0.
            var __Purse__ = default(global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse);
            var __ConfirmationRequired__ = default(bool);
            var __Alert__ = default(string);
            var __ConfirmationLength__ = default(int);
            var __Id__ = default(long);

            for (int i = 0; i < length; i++)
            {
                ReadOnlySpan<byte> stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 2:
                        // The shortest key, two bytes, is checked against one GetKey constant
                        // before its value is read as a long.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673ul)
                        {
                            __Id__ = reader.ReadInt64();
                            continue;
                        }

                        break;
                    case 5:
                        // Alert and Purse both have 5-byte keys, so one GetKey value is compared
                        // against both constants; a key that appears twice keeps its last value.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 500135455809ul:
                                __Alert__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                            case 435728577872ul:
                                __Purse__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    case 20:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ConfirmationRequired().Slice(1)))
                        {
                            // ReadBoolean fails if the value at this key is not a MessagePack
                            // boolean.
                            __ConfirmationRequired__ = reader.ReadBoolean();
                            continue;
                        }

                        break;
                    case 18:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ConfirmationLength().Slice(1)))
                        {
                            __ConfirmationLength__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                }

                // Only values of unmatched keys are skipped. For example, a map of six entries
                // with one unknown key runs the loop six times and skips once.
                reader.Skip();
            }

            // Arguments are positional and follow the span order used by Serialize.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPseudoPurseCreateResult(__Purse__, __ConfirmationRequired__, __Alert__, __ConfirmationLength__, __Id__);
            reader.Depth--;

            return ____result;
        }
    }

}
