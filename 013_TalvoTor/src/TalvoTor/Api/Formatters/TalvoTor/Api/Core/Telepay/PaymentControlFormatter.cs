/*
 * Converts a PaymentControl to and from a MessagePack map keyed by property-name strings.
 * Serialize writes thirteen key/value pairs in a fixed order. Each key comes from a prebuilt
 * GetSpan_* byte span, and each value is written either by a direct writer call or by a formatter
 * the resolver supplies. Deserialize accepts the keys in any order: it chooses a branch by key
 * length, then by key content, fills a fresh PaymentControl and skips keys it does not know. The
 * nested Lingvo and Options values go to whatever formatters options.Resolver returns for their
 * types.
 */
using System;
using System.Collections.Generic;
using System.Buffers;
using MessagePack;
using TalvoTor.Api.Core.Telepay;

namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    public sealed class PaymentControlFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.PaymentControl>
    {
        public void Serialize(ref MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.PaymentControl value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null control is written as MessagePack nil, which Deserialize turns back into null
            // through TryReadNil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver is fetched once and reused for every per-property formatter lookup
            // below.
            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below, which is thirteen.
            // Adding or removing a property without changing it leaves a map whose entries a
            // reader pairs up wrongly.
            writer.WriteMapHeader(13);
            // WriteRaw copies the span bytes as they are, so each GetSpan_* must hold the key
            // already encoded as a MessagePack string, header byte included. Deserialize compares
            // the longer keys against these same spans from their second byte on.
            writer.WriteRaw(GetSpan_Format());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Format, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Placeholder());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Placeholder, options);
            writer.WriteRaw(GetSpan_Regex());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Regex, options);
            writer.WriteRaw(GetSpan_MaxValue());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxValue, options);
            writer.WriteRaw(GetSpan_MinValue());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinValue, options);
            writer.WriteRaw(GetSpan_Required());
            // The three boolean flags go through writer.Write directly rather than through the
            // resolver, which matches the ReadBoolean calls on the read side.
            writer.Write(value.Required);
            writer.WriteRaw(GetSpan_Readonly());
            writer.Write(value.Readonly);
            writer.WriteRaw(GetSpan_IsDefaultChecked());
            writer.Write(value.IsDefaultChecked);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<global::TalvoTor.Api.Core.Telepay.ControlModelTypes>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_KeyboardType());
            formatterResolver.GetFormatterWithVerify<global::TalvoTor.Api.Core.Telepay.KeyboardTypes>().Serialize(ref writer, value.KeyboardType, options);
            writer.WriteRaw(GetSpan_Lingvo());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel>().Serialize(ref writer, value.Lingvo, options);
            writer.WriteRaw(GetSpan_Options());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>>().Serialize(ref writer, value.Options, options);
        }

        public global::TalvoTor.Api.Core.Telepay.PaymentControl Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil value is consumed and yields null before the depth counter is touched, so
            // there is nothing to undo on this path.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once it passes the limit set in
            // options.Security. The reader.Depth-- before the return balances that increment for
            // the caller.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // ReadMapHeader throws if the value is not a map. A zero-entry map yields a
            // PaymentControl holding only its constructor defaults, and any key missing from the
            // payload keeps its default too. A repeated key is simply assigned again, so its last
            // occurrence wins.
            var length = reader.ReadMapHeader();
            var result = new global::TalvoTor.Api.Core.Telepay.PaymentControl();
            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan returns the key's raw bytes, which the switch below matches first
                // by length and then by content.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Key lengths with no case, and every goto FAIL after a content mismatch, land
                    // here. Skip consumes the value that belongs to the unrecognised key, so the
                    // next loop pass starts on a key again.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 6:
                        // GetKey turns the key bytes into an unsigned number that is compared with
                        // the constants below. Renaming a property on the wire means changing both
                        // its GetSpan_* bytes and its constant here, because Serialize uses only
                        // the span.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 127961796865862UL: goto L_Format;
                            case 122554332113228UL: goto L_Lingvo;
                            default: goto FAIL;
                        }

L_Format:
                        result.Format = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
L_Lingvo:
                        result.Lingvo = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL: goto L_Name;
                            case 1701869908UL: goto L_Type;
                            default: goto FAIL;
                        }

L_Name:
                        result.Name = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
L_Type:
                        result.Type = formatterResolver.GetFormatterWithVerify<global::TalvoTor.Api.Core.Telepay.ControlModelTypes>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        // Eleven-byte keys are compared byte for byte with the Placeholder span,
                        // after Slice(1) drops its leading string-header byte so that only the key
                        // characters remain. The sixteen- and twelve-byte keys below use the same
                        // pattern.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Placeholder().Slice(1))) goto FAIL;
                        result.Placeholder = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 517097350482UL: goto L_Regex;
                            default: goto FAIL;
                        }

L_Regex:
                        result.Regex = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Four properties share the eight-byte bucket and are told apart only
                            // by these constants, so the order of the case labels does not matter.
                            case 7234314173708068178UL: goto L_Required;
                            case 7310868735424225613UL: goto L_MaxValue;
                            case 7310868735423572301UL: goto L_MinValue;
                            case 8749489600778560850UL: goto L_Readonly;
                            default: goto FAIL;
                        }

L_MaxValue:
                        result.MaxValue = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
L_MinValue:
                        result.MinValue = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
L_Required:
                        result.Required = reader.ReadBoolean();
                        continue;
L_Readonly:
                        result.Readonly = reader.ReadBoolean();
                        continue;
                    case 16:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_IsDefaultChecked().Slice(1))) goto FAIL;
                        result.IsDefaultChecked = reader.ReadBoolean();
                        continue;
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_KeyboardType().Slice(1))) goto FAIL;
                        result.KeyboardType = formatterResolver.GetFormatterWithVerify<global::TalvoTor.Api.Core.Telepay.KeyboardTypes>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // Options is the only seven-byte key; every other seven-byte key falls
                            // through to FAIL and is skipped.
                            case 32491047111389263UL: goto L_Options;
                            default: goto FAIL;
                        }

L_Options:
                        result.Options = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // Restores the depth raised by DepthStep, so values read after this map are measured
            // from the same nesting level as before it.
            reader.Depth--;
            return result;
        }
        /// <summary>
        /// Each GetSpan_* helper returns a span over a constant byte list. The full span is the
        /// exact key that Serialize writes, and the longer keys are also matched against it from
        /// index 1 in Deserialize.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Format() => new byte[] { 166, 70, 111, 114, 109, 97, 116 }; // Format
        private static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 }; // Name
        private static ReadOnlySpan<byte> GetSpan_Placeholder() => new byte[] { 171, 80, 108, 97, 99, 101, 104, 111, 108, 100, 101, 114 }; // Placeholder
        private static ReadOnlySpan<byte> GetSpan_Regex() => new byte[] { 165, 82, 101, 103, 101, 120 }; // Regex
        private static ReadOnlySpan<byte> GetSpan_MaxValue() => new byte[] { 168, 77, 97, 120, 86, 97, 108, 117, 101 }; // MaxValue
        private static ReadOnlySpan<byte> GetSpan_MinValue() => new byte[] { 168, 77, 105, 110, 86, 97, 108, 117, 101 }; // MinValue
        private static ReadOnlySpan<byte> GetSpan_Required() => new byte[] { 168, 82, 101, 113, 117, 105, 114, 101, 100 }; // Required
        private static ReadOnlySpan<byte> GetSpan_Readonly() => new byte[] { 168, 82, 101, 97, 100, 111, 110, 108, 121 }; // Readonly
        private static ReadOnlySpan<byte> GetSpan_IsDefaultChecked() => new byte[] { 176, 73, 115, 68, 101, 102, 97, 117, 108, 116, 67, 104, 101, 99, 107, 101, 100 }; // IsDefaultChecked
        private static ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 }; // Type
        private static ReadOnlySpan<byte> GetSpan_KeyboardType() => new byte[] { 172, 75, 101, 121, 98, 111, 97, 114, 100, 84, 121, 112, 101 }; // KeyboardType
        private static ReadOnlySpan<byte> GetSpan_Lingvo() => new byte[] { 166, 76, 105, 110, 103, 118, 111 }; // Lingvo
        private static ReadOnlySpan<byte> GetSpan_Options() => new byte[] { 167, 79, 112, 116, 105, 111, 110, 115 }; // Options
    }
}
