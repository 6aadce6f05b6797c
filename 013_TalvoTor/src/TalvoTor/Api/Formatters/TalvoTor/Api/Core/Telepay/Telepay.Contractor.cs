/*
 * Converts a Telepay Contractor to and from a MessagePack map of seventeen entries keyed by
 * property name. Serialize writes every property in a fixed order, using direct writer calls for
 * the numeric and boolean fields and resolver-supplied formatters for strings, lists and the
 * PurchaseTypes enum. Deserialize first switches on the key's byte length. Within a length it then
 * matches either numbers produced by AutomataKeyGen.GetKey or, where a length has only one key, a
 * byte comparison against the stored key span. Unmatched keys are skipped and absent keys keep the
 * constructor's defaults, so reading does not depend on the writer's key order.
 */
namespace TalvoTor.Api.Formatters.TalvoTor.Api.Core.Telepay
{
    using global::IO.Swagger.Model;
    using global::MessagePack;
    using global::System;
    using global::TalvoTor.Api.Core.Telepay;

    public sealed class ContractorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::TalvoTor.Api.Core.Telepay.Contractor>
    {
        /// <summary>
        /// Key spans are kept in their encoded wire form for WriteRaw. The ServiceName,
        /// PurchaseType, PaymentMethods and PseudoPurseCurrencies spans also serve Deserialize,
        /// which compares against them without their first byte.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_CurrencyId() => new byte[11] { 170, 67, 117, 114, 114, 101, 110, 99, 121, 73, 100 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Html() => new byte[5] { 164, 72, 116, 109, 108 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Agreements() => new byte[11] { 170, 65, 103, 114, 101, 101, 109, 101, 110, 116, 115 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Forms() => new byte[6] { 165, 70, 111, 114, 109, 115 };
        private static global::System.ReadOnlySpan<byte> GetSpan_PurchaseType() => new byte[13] { 172, 80, 117, 114, 99, 104, 97, 115, 101, 84, 121, 112, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_PaymentMethods() => new byte[15] { 174, 80, 97, 121, 109, 101, 110, 116, 77, 101, 116, 104, 111, 100, 115 };
        private static global::System.ReadOnlySpan<byte> GetSpan_PseudoPurseCurrencies() => new byte[22] { 181, 80, 115, 101, 117, 100, 111, 80, 117, 114, 115, 101, 67, 117, 114, 114, 101, 110, 99, 105, 101, 115 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[3] { 162, 73, 100 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Logo() => new byte[5] { 164, 76, 111, 103, 111 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() => new byte[5] { 164, 78, 97, 109, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Rank() => new byte[5] { 164, 82, 97, 110, 107 };
        private static global::System.ReadOnlySpan<byte> GetSpan_ServiceName() => new byte[12] { 171, 83, 101, 114, 118, 105, 99, 101, 78, 97, 109, 101 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Names() => new byte[6] { 165, 78, 97, 109, 101, 115 };
        private static global::System.ReadOnlySpan<byte> GetSpan_GeoData() => new byte[8] { 167, 71, 101, 111, 68, 97, 116, 97 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Categories() => new byte[11] { 170, 67, 97, 116, 101, 103, 111, 114, 105, 101, 115 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() => new byte[9] { 168, 67, 117, 114, 114, 101, 110, 99, 121 };
        private static global::System.ReadOnlySpan<byte> GetSpan_Enabled() => new byte[8] { 167, 69, 110, 97, 98, 108, 101, 100 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::TalvoTor.Api.Core.Telepay.Contractor value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // The count 17 must equal the number of key/value pairs written below. Adding or
            // removing a property means changing this number together with the writes and the
            // matching cases in Deserialize.
            writer.WriteMapHeader(17);
            writer.WriteRaw(GetSpan_CurrencyId());
            writer.Write(value.CurrencyId);
            writer.WriteRaw(GetSpan_Html());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Html, options);
            writer.WriteRaw(GetSpan_Agreements());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel>>(formatterResolver).Serialize(ref writer, value.Agreements, options);
            writer.WriteRaw(GetSpan_Forms());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.PaymentForm>>(formatterResolver).Serialize(ref writer, value.Forms, options);
            writer.WriteRaw(GetSpan_PurchaseType());
            // PurchaseType goes through the resolver instead of a direct int write, so its wire
            // form is whatever the resolver's PurchaseTypes formatter produces.
            // PurchaseTypesFormatter in this document, for example, writes the enum as its int
            // value.
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::TalvoTor.Api.Core.Telepay.PurchaseTypes>(formatterResolver).Serialize(ref writer, value.PurchaseType, options);
            writer.WriteRaw(GetSpan_PaymentMethods());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<int>>(formatterResolver).Serialize(ref writer, value.PaymentMethods, options);
            writer.WriteRaw(GetSpan_PseudoPurseCurrencies());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel>>(formatterResolver).Serialize(ref writer, value.PseudoPurseCurrencies, options);
            writer.WriteRaw(GetSpan_Id());
            // Id and Rank, like CurrencyId, are written directly and read back with ReadInt32, so
            // the two sides stay in agreement only while these values fit in an Int32.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Logo());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Logo, options);
            writer.WriteRaw(GetSpan_Name());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Rank());
            writer.Write(value.Rank);
            writer.WriteRaw(GetSpan_ServiceName());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.ServiceName, options);
            writer.WriteRaw(GetSpan_Names());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>(formatterResolver).Serialize(ref writer, value.Names, options);
            writer.WriteRaw(GetSpan_GeoData());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.TelepayLocation>>(formatterResolver).Serialize(ref writer, value.GeoData, options);
            writer.WriteRaw(GetSpan_Categories());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<int>>(formatterResolver).Serialize(ref writer, value.Categories, options);
            writer.WriteRaw(GetSpan_Currency());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_Enabled());
            // Enabled is the last of the 17 entries and is read back with ReadBoolean.
            writer.Write(value.Enabled);
        }

        public global::TalvoTor.Api.Core.Telepay.Contractor Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This adds one depth level before any nested list or string is read; the Depth
            // decrement at the end balances it.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int num = reader.ReadMapHeader();
            global::TalvoTor.Api.Core.Telepay.Contractor result = new global::TalvoTor.Api.Core.Telepay.Contractor();
            for (int i = 0; i < num; i++)
            {
                global::System.ReadOnlySpan<byte> stringSpan = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length first narrows each key to a few candidates. A key whose
                // length matches no case falls through to Skip.
                switch (stringSpan.Length)
                {
                    // Ten-byte keys do not fit in one GetKey result. The switch tests the number
                    // from the first GetKey call, and the call inside each case tests the
                    // remaining bytes, so Categories, for example, is assigned only when both
                    // numbers match.
                    case 10:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan))
                        {
                            case 7598258011201888579uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan) == 29541uL)
                                {
                                    result.Categories = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<int>>(formatterResolver).Deserialize(ref reader, options);
                                    continue;
                                }

                                // A matching first part with a wrong remainder breaks out of the
                                // inner switch and then the outer one, so the value is skipped and
                                // not misassigned.
                                break;
                            case 7954884599080970049uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan) == 29556uL)
                                {
                                    result.Agreements = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel>>(formatterResolver).Deserialize(ref reader, options);
                                    continue;
                                }

                                break;
                            case 8746956283274491203uL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan) == 25673uL)
                                {
                                    result.CurrencyId = reader.ReadInt32();
                                    continue;
                                }

                                break;
                        }

                        break;
                    // Length 11 has only one candidate, so a direct SequenceEqual is used.
                    // Slice(1) drops the stored span's leading byte so it lines up with the bare
                    // key bytes that ReadStringSpan returns.
                    case 11:
                        if (global::System.MemoryExtensions.SequenceEqual(stringSpan, GetSpan_ServiceName().Slice(1)))
                        {
                            result.ServiceName = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // Four keys share length 4, and each one fits in a single GetKey value, so one
                    // switch separates Name, Rank, Html and Logo.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan))
                        {
                            case 1701667150uL:
                                result.Name = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                            case 1802395986uL:
                                result.Rank = reader.ReadInt32();
                                continue;
                            case 1819112520uL:
                                result.Html = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                            case 1869049676uL:
                                result.Logo = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    // Name and Names differ only in length, so the outer switch already routes
                    // them to separate cases, and here only Names and Forms compete.
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan))
                        {
                            case 495622906190uL:
                                result.Names = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                            case 495757455174uL:
                                result.Forms = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.PaymentForm>>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    // Lengths 12, 14 and 21 each hold one key and use the same
                    // SequenceEqual-with-Slice(1) check as length 11.
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual(stringSpan, GetSpan_PurchaseType().Slice(1)))
                        {
                            result.PurchaseType = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::TalvoTor.Api.Core.Telepay.PurchaseTypes>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 14:
                        if (global::System.MemoryExtensions.SequenceEqual(stringSpan, GetSpan_PaymentMethods().Slice(1)))
                        {
                            result.PaymentMethods = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<int>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 21:
                        if (global::System.MemoryExtensions.SequenceEqual(stringSpan, GetSpan_PseudoPurseCurrencies().Slice(1)))
                        {
                            result.PseudoPurseCurrencies = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepayPseudoPurseCurrencyModel>>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // Only one two-byte key exists, and a single GetKey comparison identifies Id.
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan) == 25673uL)
                        {
                            result.Id = reader.ReadInt32();
                            continue;
                        }

                        break;
                    // GeoData and Enabled share length 7 and are told apart by their single GetKey
                    // value.
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan))
                        {
                            case 27431033849734471uL:
                                result.GeoData = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Collections.Generic.List<global::TalvoTor.Api.Core.Telepay.TelepayLocation>>(formatterResolver).Deserialize(ref reader, options);
                                continue;
                            case 28259013852491333uL:
                                result.Enabled = reader.ReadBoolean();
                                continue;
                        }

                        break;
                    // The same first-part constant also appears under case 10 for CurrencyId. Only
                    // the length switch keeps the eight-byte Currency key from being confused with
                    // it.
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringSpan) == 8746956283274491203uL)
                        {
                            result.Currency = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<string>(formatterResolver).Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Skip is reached for unknown keys and for any partial match above, and it
                // consumes the whole value so the loop stays aligned on keys.
                reader.Skip();
            }

            // Undoes the DepthStep taken on entry so that the depth counter is back where the
            // caller left it.
            reader.Depth--;
            return result;
        }
    }
}
