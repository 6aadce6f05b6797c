#pragma warning disable CS1591

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;

    /// <summary>
    /// Writes and reads TelepayCategory as a four-entry map holding Id, Name, ContractorsCount and
    /// IsMain.
    /// </summary>
    public sealed class TalvoTorWebModelsTelepayCategoryFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayCategory>
    {
        /// <summary>
        /// Each GetSpan_ helper returns the full encoded form of one map key. WriteRaw copies those
        /// bytes unchanged into the output, so they must already form a valid MessagePack string
        /// and need no encoding at write time.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        /// <summary>
        /// Deserialize also uses this span, with its first byte sliced off, to recognise the key.
        /// Editing these bytes therefore changes both what is written and what is accepted.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_ContractorsCount() { return new byte[17] { 176, 67, 111, 110, 116, 114, 97, 99, 116, 111, 114, 115, 67, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_IsMain() { return new byte[7] { 166, 73, 115, 77, 97, 105, 110 }; }

        /// <summary>
        /// Writes the pairs in a fixed order. Readers match by key rather than by position, so the
        /// order only matters for keeping the header count in step.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayCategory value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes a single nil token, which Deserialize turns back into null
            // before it reads any map header.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below. If a property is
            // added without raising it, a reader will treat the extra key as belonging to the next
            // object in the stream.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Id());
            // Int and bool values go straight to the writer. Name goes through the resolver's
            // string formatter, which can also write a null string.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_ContractorsCount());
            writer.Write(value.ContractorsCount);
            writer.WriteRaw(GetSpan_IsMain());
            writer.Write(value.IsMain);
        }

        /// <summary>
        /// Rebuilds a category from a map that may list keys in any order, omit some, or carry
        /// extras.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayCategory Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's depth and lets the security options reject input
            // nested too deeply. The Depth decrement just before the return undoes it, so the two
            // calls must stay paired.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The entry count comes from the stream, not from the four fields known here. The loop
            // therefore consumes exactly as many pairs as the sender wrote.
            var length = reader.ReadMapHeader();
            // Locals start at their type defaults. A map without an Id entry yields Id 0, a
            // missing Name yields null, and a missing IsMain yields false.
            var __Id__ = default(int);
            var __Name__ = default(string);
            var __ContractorsCount__ = default(int);
            var __IsMain__ = default(bool);

            // Keys are not tracked as seen. If the same key appears twice, the later value
            // overwrites the earlier one.
            for (int i = 0; i < length; i++)
            {
                // Returns the key's content bytes without the string header, which is why the
                // long-key comparisons below drop the first byte of the stored span.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Branching on byte length first means each branch compares only against keys of
                // that exact length, so a key of an unlisted length goes straight to skipping.
                switch (stringKey.Length)
                {
                    default:
                    // Unknown lengths and same-length mismatches both land here. Skip discards the
                    // pair's value so the next iteration starts at a key; without it, the value
                    // would be read as the next key.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        // GetKey packs up to eight bytes of the span into one ulong and advances
                        // the span past them. For a two-byte key one call covers the whole key, so
                        // a single equality test is an exact match.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = reader.ReadInt32();
                        continue;
                    case 4:
                        // A switch is used so that further four-byte keys can be added as extra
                        // cases beside this one.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                    case 16:
                        // Keys longer than eight bytes do not fit in one packed value, so the
                        // whole key is compared byte by byte against the serializer's span minus
                        // its leading byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ContractorsCount().Slice(1))) { goto FAIL; }

                        __ContractorsCount__ = reader.ReadInt32();
                        continue;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 121398883087177UL) { goto FAIL; }

                        __IsMain__ = reader.ReadBoolean();
                        continue;
                }
            }

            // The locals are passed positionally, so their order must follow the constructor's
            // parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayCategory(__Id__, __Name__, __ContractorsCount__, __IsMain__);
            // Balances the earlier DepthStep so that sibling objects read afterwards start at the
            // right depth.
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    /// Writes and reads the contractor agreement model as a four-entry map: three strings (Title,
    /// Url, HtmlText) and the DefaultChecked flag.
    /// </summary>
    public sealed class TalvoTorWebModelsTelepayContractorAgreementModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Title() { return new byte[6] { 165, 84, 105, 116, 108, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[4] { 163, 85, 114, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_HtmlText() { return new byte[9] { 168, 72, 116, 109, 108, 84, 101, 120, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DefaultChecked() { return new byte[15] { 174, 68, 101, 102, 97, 117, 108, 116, 67, 104, 101, 99, 107, 101, 100 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Four pairs follow. Three are strings written through the resolver's string
            // formatter, so null strings are handled there, and the flag is written directly as a
            // bool.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Title());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Title, options);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_HtmlText());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.HtmlText, options);
            writer.WriteRaw(GetSpan_DefaultChecked());
            writer.Write(value.DefaultChecked);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Same depth bracketing as in the category formatter; the decrement before the return
            // is its other half.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // All three string locals stay null and the flag stays false when their keys are
            // absent from the map.
            var __Title__ = default(string);
            var __Url__ = default(string);
            var __HtmlText__ = default(string);
            var __DefaultChecked__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        // A five-byte key fits in one packed value, so this single comparison
                        // decides the match.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435611265364UL) { goto FAIL; }

                        __Title__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 3:
                        // Three-byte key, checked the same way as the five-byte key above.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL) { goto FAIL; }

                        __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 8:
                        // An eight-byte key exactly fills one packed value, so one comparison
                        // still covers every byte.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8392569318875690056UL) { goto FAIL; }

                        __HtmlText__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 14:
                        // At fourteen bytes this key needs the byte-by-byte check against the
                        // serializer's own span, minus its first byte.
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DefaultChecked().Slice(1))) { goto FAIL; }

                        __DefaultChecked__ = reader.ReadBoolean();
                        continue;
                }
            }

            // The constructor takes the fields in the order Title, Url, HtmlText, DefaultChecked,
            // matching the locals passed here.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayContractorAgreementModel(__Title__, __Url__, __HtmlText__, __DefaultChecked__);
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    /// Writes and reads the control data model as a three-entry map holding a list of select-option
    /// models plus two strings.
    /// </summary>
    public sealed class TalvoTorWebModelsTelepayControlDataModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlDataModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Options() { return new byte[8] { 167, 79, 112, 116, 105, 111, 110, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Value() { return new byte[6] { 165, 86, 97, 108, 117, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlDataModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Three pairs follow, so the count must change whenever a property is added or
            // removed.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Options());
            // The list is serialized by whatever formatter the resolver supplies for List of
            // select-option models. The element encoding is decided there, not in this class.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>>().Serialize(ref writer, value.Options, options);
            writer.WriteRaw(GetSpan_Value());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlDataModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Nested option models are read inside this object, so this depth step is counted on
            // top of the caller's depth.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If the Options key is missing, the constructor receives a null list rather than an
            // empty one.
            var __Options__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>);
            var __Value__ = default(string);
            var __Name__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 7:
                        // Seven-byte key, matched with one packed comparison. The same packed
                        // value is used for Options in the control model formatter below.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32491047111389263UL) { goto FAIL; }

                        __Options__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>>().Deserialize(ref reader, options);
                        continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435761733974UL) { goto FAIL; }

                        __Value__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Only one four-byte key exists here. Its packed value is identical to the
                    // Name key in the category formatter because the key text is the same.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                }
            }

            // The arguments run Options, Value, Name, the same order used when writing.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlDataModel(__Options__, __Value__, __Name__);
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    /// Writes and reads the control model as a fifteen-entry map of scalars, strings, two enums,
    /// nested models, a list and two decimals.
    /// </summary>
    public sealed class TalvoTorWebModelsTelepayControlModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[5] { 164, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Keyboard() { return new byte[9] { 168, 75, 101, 121, 98, 111, 97, 114, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Lingvo() { return new byte[7] { 166, 76, 105, 110, 103, 118, 111 }; }
        /// <summary>
        /// _Readonly and IsReadonly are two separate keys with two separate bool values. Each is
        /// written and read independently.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan__Readonly() { return new byte[10] { 169, 95, 82, 101, 97, 100, 111, 110, 108, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_IsReadonly() { return new byte[11] { 170, 73, 115, 82, 101, 97, 100, 111, 110, 108, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Required() { return new byte[9] { 168, 82, 101, 113, 117, 105, 114, 101, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_InputMask() { return new byte[10] { 169, 73, 110, 112, 117, 116, 77, 97, 115, 107 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Regex() { return new byte[6] { 165, 82, 101, 103, 101, 120 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Options() { return new byte[8] { 167, 79, 112, 116, 105, 111, 110, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DecimalPlaces() { return new byte[14] { 173, 68, 101, 99, 105, 109, 97, 108, 80, 108, 97, 99, 101, 115 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MaxValue() { return new byte[9] { 168, 77, 97, 120, 86, 97, 108, 117, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MinValue() { return new byte[9] { 168, 77, 105, 110, 86, 97, 108, 117, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Format() { return new byte[7] { 166, 70, 111, 114, 109, 97, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_PeriodType() { return new byte[11] { 170, 80, 101, 114, 105, 111, 100, 84, 121, 112, 101 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Fifteen pairs follow, from Type through PeriodType, and the count must match them
            // exactly.
            writer.WriteMapHeader(15);
            writer.WriteRaw(GetSpan_Type());
            // Both enums are serialized through resolver formatters, so how they are encoded is
            // decided by the resolver configuration.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Keyboard());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel.KeyboardEnum>().Serialize(ref writer, value.Keyboard, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Lingvo());
            // Nested models are written through their own resolved formatters, so a null Lingvo or
            // InputMask is handled by those formatters.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel>().Serialize(ref writer, value.Lingvo, options);
            writer.WriteRaw(GetSpan__Readonly());
            writer.Write(value._Readonly);
            writer.WriteRaw(GetSpan_IsReadonly());
            writer.Write(value.IsReadonly);
            writer.WriteRaw(GetSpan_Required());
            writer.Write(value.Required);
            writer.WriteRaw(GetSpan_InputMask());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayInputMaskModel>().Serialize(ref writer, value.InputMask, options);
            writer.WriteRaw(GetSpan_Regex());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Regex, options);
            writer.WriteRaw(GetSpan_Options());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>>().Serialize(ref writer, value.Options, options);
            writer.WriteRaw(GetSpan_DecimalPlaces());
            // DecimalPlaces is a plain int written directly. MaxValue and MinValue are decimals
            // and go through the resolver's decimal formatter instead.
            writer.Write(value.DecimalPlaces);
            writer.WriteRaw(GetSpan_MaxValue());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxValue, options);
            writer.WriteRaw(GetSpan_MinValue());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinValue, options);
            writer.WriteRaw(GetSpan_Format());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Format, options);
            writer.WriteRaw(GetSpan_PeriodType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PeriodType, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Depth is raised once for this object; the nested Lingvo, InputMask and Options reads
            // happen inside this bracket.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // default of an enum is its zero value even when no member is defined as zero. That
            // value is what the constructor receives if the key is missing.
            var __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel.TypeEnum);
            var __Keyboard__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel.KeyboardEnum);
            var __Name__ = default(string);
            var __Lingvo__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel);
            var ___Readonly__ = default(bool);
            var __IsReadonly__ = default(bool);
            var __Required__ = default(bool);
            var __InputMask__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelepayInputMaskModel);
            var __Regex__ = default(string);
            var __Options__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>);
            // DecimalPlaces, MaxValue and MinValue fall back to 0 when their keys are absent. A
            // reader cannot tell that apart from an explicit zero.
            var __DecimalPlaces__ = default(int);
            var __MaxValue__ = default(decimal);
            var __MinValue__ = default(decimal);
            var __Format__ = default(string);
            var __PeriodType__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // Name and Type share the four-byte length, so one packed value is computed
                    // and tested against both.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701869908UL:
                                __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel.TypeEnum>().Deserialize(ref reader, options);
                                continue;
                        }

                    // Four eight-byte keys share this branch. One packed value covers each key
                    // completely, so each case is an exact match on its own.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7237954682159195467UL:
                                __Keyboard__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel.KeyboardEnum>().Deserialize(ref reader, options);
                                continue;
                            case 7234314173708068178UL:
                                __Required__ = reader.ReadBoolean();
                                continue;
                            case 7310868735423572301UL:
                                __MinValue__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7310868735424225613UL:
                                __MaxValue__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                        }

                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 122554332113228UL:
                                __Lingvo__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySingleFieldTextDataModel>().Deserialize(ref reader, options);
                                continue;
                            case 127961796865862UL:
                                __Format__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                    // Nine-byte keys. The first GetKey consumes eight bytes, leaving one byte in
                    // stringKey that each case checks separately.
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7813304880455832159UL:
                                // A key whose first eight bytes match but whose ninth byte differs
                                // is rejected here and skipped.
                                if (stringKey[0] != 121) { goto FAIL; }

                                ___Readonly__ = reader.ReadBoolean();
                                continue;
                            case 8314011549684493897UL:
                                {
                                    if (stringKey[0] != 107) { goto FAIL; }

                                    __InputMask__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelepayInputMaskModel>().Deserialize(ref reader, options);
                                    continue;
                                }
                        }

                    // Ten-byte keys. The outer GetKey packs the first eight bytes, and the inner
                    // call packs the remaining two from the advanced span.
                    case 10:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7957689436061463369UL:
                                // Both packed parts must match before IsReadonly is assigned; a
                                // mismatch in the last two bytes sends the pair to FAIL.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 31084UL) { goto FAIL; }

                                __IsReadonly__ = reader.ReadBoolean();
                                continue;
                            case 8742723206306227536UL:
                                {
                                    if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25968UL) { goto FAIL; }

                                    __PeriodType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                    continue;
                                }
                        }

                    // Regex is the only five-byte key in this model, so a plain if replaces a
                    // switch.
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 517097350482UL) { goto FAIL; }

                        __Regex__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32491047111389263UL) { goto FAIL; }

                        __Options__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTelepaySelectOptionModel>>().Deserialize(ref reader, options);
                        continue;
                    // DecimalPlaces is too long for the packed form, so it is compared byte by
                    // byte with its serializer span minus the leading byte.
                    case 13:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DecimalPlaces().Slice(1))) { goto FAIL; }

                        __DecimalPlaces__ = reader.ReadInt32();
                        continue;
                }
            }

            // The constructor's parameter order differs from the wire order: Keyboard is passed
            // last, after PeriodType. The arguments must follow the constructor signature, not the
            // order of keys in the map.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayControlModel(__Type__, __Name__, __Lingvo__, ___Readonly__, __IsReadonly__, __Required__, __InputMask__, __Regex__, __Options__, __DecimalPlaces__, __MaxValue__, __MinValue__, __Format__, __PeriodType__, __Keyboard__);
            // Restores the depth raised at entry, after all nested readers have returned.
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    /// Writes and reads the country model as a four-entry map of Id, Code, Name and
    /// ContractorsCount.
    /// </summary>
    public sealed class TalvoTorWebModelsTelepayCountryFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayCountry>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[3] { 162, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Code() { return new byte[5] { 164, 67, 111, 100, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ContractorsCount() { return new byte[17] { 176, 67, 111, 110, 116, 114, 97, 99, 116, 111, 114, 115, 67, 111, 117, 110, 116 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayCountry value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Four pairs follow. The two ints go straight to the writer, while Code and Name use
            // the resolver's string formatter.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Code());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Code, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_ContractorsCount());
            writer.Write(value.ContractorsCount);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayCountry Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Same depth bracketing and missing-key defaults as in the category formatter.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Id__ = default(int);
            var __Code__ = default(string);
            var __Name__ = default(string);
            var __ContractorsCount__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = reader.ReadInt32();
                        continue;
                    // Code and Name both have four bytes, so their packed values separate them
                    // within one switch.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1701080899UL:
                                __Code__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                    // Reuses the byte-by-byte check on the ContractorsCount span defined in this
                    // class, minus its leading byte.
                    case 16:
                        if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ContractorsCount().Slice(1))) { goto FAIL; }

                        __ContractorsCount__ = reader.ReadInt32();
                        continue;
                }
            }

            // The arguments run Id, Code, Name, ContractorsCount in constructor order. Absent keys
            // supply 0 or null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayCountry(__Id__, __Code__, __Name__, __ContractorsCount__);
            reader.Depth--;
            return ____result;
        }
    }
}
#pragma warning restore CS1591
