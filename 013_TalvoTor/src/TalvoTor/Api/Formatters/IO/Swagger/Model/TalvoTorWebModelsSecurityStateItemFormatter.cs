/*
 * Converts one security-state item to and from an eight-entry MessagePack map: two enums, a
 * boolean and five strings. Serialize writes the keys in a fixed order, sending enums and strings
 * through resolver formatters and the boolean directly. Deserialize groups keys by length 4, 5, 7,
 * 8 and 11, and where a length holds two keys, the packed value from AutomataKeyGen selects
 * between them. For the 11-byte keys a second GetKey call checks the three bytes left after the
 * first eight. Absent entries leave enum zero values, false or null.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
	    using global::System;
	    using System.Buffers;
	    using global::IO.Swagger.Client;
		using global::IO.Swagger.Model;


    public sealed class TalvoTorWebModelsSecurityStateItemFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem>
    {
        /// <summary>
        /// Each span is one key pre-encoded as a MessagePack string with its header byte, written
        /// raw by Serialize; Deserialize never slices these, it matches keys through
        /// AutomataKeyGen.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[] { 164, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Level() { return new byte[] { 165, 76, 101, 118, 101, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Label() { return new byte[] { 165, 76, 97, 98, 101, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_IsOk() { return new byte[] { 164, 73, 115, 79, 107 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DetailsLink() { return new byte[] { 171, 68, 101, 116, 97, 105, 108, 115, 76, 105, 110, 107 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_HowToFix() { return new byte[] { 168, 72, 111, 119, 84, 111, 70, 105, 120 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_FixLink() { return new byte[] { 167, 70, 105, 120, 76, 105, 110, 107 }; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of eight must equal the pairs written below. A new property needs this
            // count, a write pair, a local, a case in the length switch and a constructor
            // argument.
            writer.WriteMapHeader(8);
            writer.WriteRaw(GetSpan_Type());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem.TypeEnum>(formatterResolver).Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Level());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem.LevelEnum>(formatterResolver).Serialize(ref writer, value.Level, options);
            writer.WriteRaw(GetSpan_Label());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Label, options);
            writer.WriteRaw(GetSpan_IsOk());
            // IsOk is written with writer.Write directly and read back with ReadBoolean, bypassing
            // the resolver.
            writer.Write(value.IsOk);
            writer.WriteRaw(GetSpan_Description());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_DetailsLink());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.DetailsLink, options);
            writer.WriteRaw(GetSpan_HowToFix());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.HowToFix, options);
            writer.WriteRaw(GetSpan_FixLink());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.FixLink, options);
        }

        public  global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Every local starts at its default. An absent Type or Level leaves the enum's zero
            // value, an absent IsOk leaves false, and absent strings stay null.
            global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem.TypeEnum __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem.TypeEnum);
            global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem.LevelEnum __Level__ = default(global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem.LevelEnum);
            string __Label__ = default(string);
            bool __IsOk__ = default(bool);
            string __Description__ = default(string);
            string __DetailsLink__ = default(string);
            string __HowToFix__ = default(string);
            string __FixLink__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var ____key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (____key.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;

                    case 4:
                    // Four-byte keys fit in one GetKey result; Type and IsOk share this length and
                    // are told apart by the full packed value alone.
                    switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key))
                    {
                        case 1701869908UL:  // Type
                        __Type__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem.TypeEnum>(formatterResolver).Deserialize(ref reader, options);
                        break;
                        case 1800368969UL:  // IsOk
                        __IsOk__ = reader.ReadBoolean();
                        break;
                        default:
                        goto FAIL;
                    }

                    break;
                    case 5:
                    // Label and Level are both five bytes long. Their packed values differ, so the
                    // switch picks the field with no further byte check.
                    switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key))
                    {
                        case 465557414220UL:  // Label
                        __Label__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                        break;
                        case 465558725964UL:  // Level
                        __Level__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem.LevelEnum>(formatterResolver).Deserialize(ref reader, options);
                        break;
                        default:
                        goto FAIL;
                    }

                    break;
                    case 11:
                    // This first GetKey consumes 8 of the 11 bytes. The two long keys already
                    // differ within that prefix, so the switch picks the candidate, and the second
                    // GetKey in each case confirms the remaining 3 bytes.
                    switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key))
                    {
                        case 5508865969066632516UL:  // DetailsLink
                        // Checks the 3-byte tail left after the first call. A key that shares the
                        // prefix but ends differently is skipped rather than read as DetailsLink.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key) != 7040617UL) goto FAIL;
                        __DetailsLink__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                        break;
                        case 8390322045806929220UL:  // Description
                        // Same tail check for Description; without it, any 11-byte key beginning
                        // with the same 8 bytes would be accepted.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key) != 7237481UL) goto FAIL;
                        __Description__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                        break;
                        default:
                        goto FAIL;
                    }

                    break;
                    case 8:
                    // Exactly 8 bytes, so one GetKey covers the whole key and a single comparison
                    // confirms it.
                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key) != 8676543601078398792UL) goto FAIL;
                    __HowToFix__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                    break;
                    case 7:
                    // A 7-byte key also fits in one packed value; a mismatch skips the entry.
                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key) != 30239221041621318UL) goto FAIL;
                    __FixLink__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                    break;
                }
            }

            // Arguments are positional, so their order here must follow the model constructor's
            // parameters regardless of the order keys arrived in.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem(__Type__, __Level__, __Label__, __IsOk__, __Description__, __DetailsLink__, __HowToFix__, __FixLink__);
            reader.Depth--;
            return ____result;
        }
    }

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
