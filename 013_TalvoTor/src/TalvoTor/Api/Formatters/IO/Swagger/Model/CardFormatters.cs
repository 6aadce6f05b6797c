namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::System;
    using global::MessagePack;

    /// <summary>
    /// MessagePack formatter for the card model, writing 24 named fields and reading them back by
    /// name.
    /// </summary>
    public sealed class TalvoTorWebModelsCardsCardFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardsCard>
    {

        /// <summary>
        /// Writes the card as a 24-entry map: each pair is a raw pre-encoded key followed by the
        /// value, using the writer for ints and bools and the resolver for decimals and strings.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardsCard value, MessagePackSerializerOptions options)
        {
            // A null card becomes a single nil token instead of a map, and Deserialize turns that
            // token back into null.
            if (value == null) { writer.WriteNil(); return; }

            // The resolver is read once and reused for every decimal and string field below.
            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below; adding or removing
            // a field without changing it leaves a map that readers parse wrongly.
            writer.WriteMapHeader(24);
            // WriteRaw emits the key's encoded bytes verbatim with no length prefix added, so each
            // GetSpan_ helper must already hold a complete encoded string.
            writer.WriteRaw(GetSpan_Id()); writer.Write(value.Id);
            // Decimal values go through the resolver's decimal formatter instead of a writer
            // primitive, so their wire form is decided by whichever formatter the options resolve.
            writer.WriteRaw(GetSpan_Amount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_ShowAmount()); writer.Write(value.ShowAmount);
            // String fields may be null; the value is handed to the resolved string formatter as
            // is.
            writer.WriteRaw(GetSpan_Description()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_Number()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Number, options);
            writer.WriteRaw(GetSpan_Currency()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_WmCurrency()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.WmCurrency, options);
            // Type is an int and, like Id, is written directly by the writer.
            writer.WriteRaw(GetSpan_Type()); writer.Write(value.Type);
            // Booleans are written directly by the writer, as are CanCredit and
            // DebitWithSecurityCode.
            writer.WriteRaw(GetSpan_CanDebit()); writer.Write(value.CanDebit);
            writer.WriteRaw(GetSpan_CanCredit()); writer.Write(value.CanCredit);
            writer.WriteRaw(GetSpan_InfoUrl()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.InfoUrl, options);
            writer.WriteRaw(GetSpan_InfoUrlText()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.InfoUrlText, options);
            writer.WriteRaw(GetSpan_DateUpdated()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DateUpdated, options);
            writer.WriteRaw(GetSpan_DateCreated()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DateCreated, options);
            writer.WriteRaw(GetSpan_DebitFee()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.DebitFee, options);
            writer.WriteRaw(GetSpan_MinDebitAmount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinDebitAmount, options);
            writer.WriteRaw(GetSpan_MaxDebitAmount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxDebitAmount, options);
            writer.WriteRaw(GetSpan_CreditFee()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.CreditFee, options);
            writer.WriteRaw(GetSpan_MinCreditAmount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinCreditAmount, options);
            writer.WriteRaw(GetSpan_MaxCreditAmount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxCreditAmount, options);
            // The write order of fields has no effect on reading, because Deserialize matches each
            // value by its key.
            writer.WriteRaw(GetSpan_DebitWithSecurityCode()); writer.Write(value.DebitWithSecurityCode);
            writer.WriteRaw(GetSpan_MaxCreditFee()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxCreditFee, options);
            writer.WriteRaw(GetSpan_MinCreditFee()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinCreditFee, options);
            writer.WriteRaw(GetSpan_CreditFixFee()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.CreditFixFee, options);
        }

        /// <summary>
        /// Reads a map written by Serialize, or any map with the same keys in any order, and builds
        /// a card from it.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCardsCard Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil token yields null and returns before the depth step, so no Depth decrement is
            // needed on this path.
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth and fails if the configured maximum depth is exceeded; it is
            // paired with the Depth decrement just before returning.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The map header gives the number of key/value pairs, and the loop below reads exactly
            // that many.
            var length = reader.ReadMapHeader();
            // Every field starts at its type's default, so a key absent from the input leaves Id
            // and Type at 0, bools at false, decimals at 0 and strings at null.
            var __Id__ = default(int);
            var __Amount__ = default(decimal);
            var __ShowAmount__ = default(bool);
            var __Description__ = default(string);
            var __Number__ = default(string);
            var __Currency__ = default(string);
            var __WmCurrency__ = default(string);
            var __Type__ = default(int);
            var __CanDebit__ = default(bool);
            var __CanCredit__ = default(bool);
            var __InfoUrl__ = default(string);
            var __InfoUrlText__ = default(string);
            var __DateUpdated__ = default(string);
            var __DateCreated__ = default(string);
            var __DebitFee__ = default(decimal);
            var __MinDebitAmount__ = default(decimal);
            var __MaxDebitAmount__ = default(decimal);
            var __CreditFee__ = default(decimal);
            var __MinCreditAmount__ = default(decimal);
            var __MaxCreditAmount__ = default(decimal);
            var __DebitWithSecurityCode__ = default(bool);
            var __MaxCreditFee__ = default(decimal);
            var __MinCreditFee__ = default(decimal);
            var __CreditFixFee__ = default(decimal);

            // Each pass reads one key and one value; if a key appears twice, the later value
            // overwrites the earlier one.
            for (int i = 0; i < length; i++)
            {
                // Gives the key's bytes without their string header, so the lengths in the switch
                // below are key lengths in bytes.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length first narrows the candidates to the few known keys of that
                // length before any byte comparison.
                switch (stringKey.Length)
                {
                    // An unknown length, or a known length whose bytes match no key, lands here
                    // and skips the value, so unknown keys are tolerated. For example, a five-byte
                    // key has no case and its value is skipped whole.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;

                    // Only one known key is two bytes long, so a single GetKey over the whole span
                    // decides the match.
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673ul) goto FAIL;  // Id
                        __Id__ = reader.ReadInt32();
                        continue;

                    // One known key has four bytes; a mismatch skips the value.
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701869908ul) goto FAIL;  // Type
                        __Type__ = reader.ReadInt32();
                        continue;

                    // Two known six-byte keys share this length, so the packed value chosen by
                    // GetKey picks between them.
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 128017765461313ul:  // Amount
                                __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 125779768603982ul:  // Number
                                __Number__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // A single seven-byte key is checked with one GetKey over all its bytes.
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 30525008751521353ul) goto FAIL;  // InfoUrl
                        __InfoUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;

                    // Eight-byte keys fit in one GetKey chunk, so one packed value identifies each
                    // of the three candidates with no tail check.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7306323436276704580ul:  // DebitFee
                                __DebitFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8746956283274491203ul:  // Currency
                                __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8388343968033562947ul:  // CanDebit
                                __CanDebit__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }

                    // GetKey takes the span by ref and consumes the first eight bytes, leaving one
                    // byte; stringKey[0] below is that ninth byte.
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7297648242205225539ul:  // CreditFee
                                // The first chunk alone does not prove the match, so the one
                                // remaining byte must also agree.
                                if (stringKey[0] != (byte)'e') goto FAIL;
                                __CreditFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7594306413085483331ul:  // CanCredit
                                if (stringKey[0] != (byte)'t') goto FAIL;
                                __CanCredit__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }

                    // After the first eight bytes are consumed, a second GetKey packs the two
                    // bytes left and compares them to the expected tail.
                    case 10:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7954890152739040599ul:  // WmCurrency
                                // This tail check stops a key that shares the first eight bytes
                                // but ends differently from being read as this field.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 31075ul) goto FAIL;
                                __WmCurrency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8462102352796543059ul:  // ShowAmount
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29806ul) goto FAIL;
                                __ShowAmount__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Eleven-byte keys are matched as an eight-byte chunk plus a three-byte tail
                    // from a second GetKey call.
                    case 11:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 6083362907937467977ul:  // InfoUrlText
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7632997ul) goto FAIL;
                                __InfoUrlText__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7017857631426732356ul:  // DateUpdated
                                // DateUpdated and DateCreated share the same tail value; they are
                                // told apart only by the first chunk in the case label.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6579572ul) goto FAIL;
                                __DateUpdated__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7018141228117287236ul:  // DateCreated
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6579572ul) goto FAIL;
                                __DateCreated__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8390322045806929220ul:  // Description
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7237481ul) goto FAIL;
                                __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Twelve-byte keys are matched as an eight-byte chunk plus a four-byte tail.
                    case 12:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7585878618356937283ul:  // CreditFixFee
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701135992ul) goto FAIL;
                                __CreditFixFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7594306413085485389ul:  // MinCreditFee
                                // MinCreditFee and MaxCreditFee share the same tail value and
                                // differ only in their first chunk.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701135988ul) goto FAIL;
                                __MinCreditFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7594306413086138701ul:  // MaxCreditFee
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701135988ul) goto FAIL;
                                __MaxCreditFee__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Fourteen-byte keys: an eight-byte chunk plus a six-byte tail, which is the
                    // same for both Min and Max keys here.
                    case 14:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8388343968033565005ul:  // MinDebitAmount
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313ul) goto FAIL;
                                __MinDebitAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8388343968034218317ul:  // MaxDebitAmount
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313ul) goto FAIL;
                                __MaxDebitAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // The first-chunk constants here match those in the twelve-byte case, which is
                    // possible because the length switch has already separated the two groups;
                    // only the tail check differs.
                    case 15:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7594306413085485389ul:  // MinCreditAmount
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772547958096244ul) goto FAIL;
                                __MinCreditAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7594306413086138701ul:  // MaxCreditAmount
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32772547958096244ul) goto FAIL;
                                __MaxCreditAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Only one key is 21 bytes long, so its full bytes are compared at once
                    // against the stored encoded key with its first byte sliced off, since the
                    // stored form carries a one-byte prefix that ReadStringSpan does not return.
                    case 21:
                        // Slice(1) drops the stored span's prefix byte so the comparison covers
                        // the key text only.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_DebitWithSecurityCode().Slice(1))) goto FAIL;
                        __DebitWithSecurityCode__ = reader.ReadBoolean();
                        continue;

                }
            }

            // Arguments are positional and must follow the constructor's parameter order, not the
            // order the keys arrived in; swapping two same-typed arguments would compile but move
            // values between fields.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardsCard(__Id__, __Amount__, __ShowAmount__, __Description__, __Number__, __Currency__, __WmCurrency__, __Type__, __CanDebit__, __CanCredit__, __InfoUrl__, __InfoUrlText__, __DateUpdated__, __DateCreated__, __DebitFee__, __MinDebitAmount__, __MaxDebitAmount__, __CreditFee__, __MinCreditAmount__, __MaxCreditAmount__, __DebitWithSecurityCode__, __MaxCreditFee__, __MinCreditFee__, __CreditFixFee__);
            // Undoes the DepthStep increment taken on entry, now that this object and its nested
            // values are fully read.
            reader.Depth--;
            return ____result;
        }

        /// <summary>
        /// Each helper returns a complete encoded map key, a one-byte prefix followed by the key
        /// text, that Serialize writes raw and the 21-byte case compares against.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[] { 166, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_ShowAmount() { return new byte[] { 170, 83, 104, 111, 119, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Number() { return new byte[] { 166, 78, 117, 109, 98, 101, 114 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_WmCurrency() { return new byte[] { 170, 87, 109, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[] { 164, 84, 121, 112, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CanDebit() { return new byte[] { 168, 67, 97, 110, 68, 101, 98, 105, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CanCredit() { return new byte[] { 169, 67, 97, 110, 67, 114, 101, 100, 105, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_InfoUrl() { return new byte[] { 167, 73, 110, 102, 111, 85, 114, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_InfoUrlText() { return new byte[] { 171, 73, 110, 102, 111, 85, 114, 108, 84, 101, 120, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DateUpdated() { return new byte[] { 171, 68, 97, 116, 101, 85, 112, 100, 97, 116, 101, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DateCreated() { return new byte[] { 171, 68, 97, 116, 101, 67, 114, 101, 97, 116, 101, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DebitFee() { return new byte[] { 168, 68, 101, 98, 105, 116, 70, 101, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MinDebitAmount() { return new byte[] { 174, 77, 105, 110, 68, 101, 98, 105, 116, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MaxDebitAmount() { return new byte[] { 174, 77, 97, 120, 68, 101, 98, 105, 116, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CreditFee() { return new byte[] { 169, 67, 114, 101, 100, 105, 116, 70, 101, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MinCreditAmount() { return new byte[] { 175, 77, 105, 110, 67, 114, 101, 100, 105, 116, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MaxCreditAmount() { return new byte[] { 175, 77, 97, 120, 67, 114, 101, 100, 105, 116, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_DebitWithSecurityCode() { return new byte[] { 181, 68, 101, 98, 105, 116, 87, 105, 116, 104, 83, 101, 99, 117, 114, 105, 116, 121, 67, 111, 100, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MaxCreditFee() { return new byte[] { 172, 77, 97, 120, 67, 114, 101, 100, 105, 116, 70, 101, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MinCreditFee() { return new byte[] { 172, 77, 105, 110, 67, 114, 101, 100, 105, 116, 70, 101, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CreditFixFee() { return new byte[] { 172, 67, 114, 101, 100, 105, 116, 70, 105, 120, 70, 101, 101 }; }
    }

    /// <summary>
    /// MessagePack formatter for the orderable card type model, writing 10 named fields and reading
    /// them back by name.
    /// </summary>
    public sealed class TalvoTorWebModelsCardsOrderableCardTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCardsOrderableCardType>
    {

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCardsOrderableCardType value, MessagePackSerializerOptions options)
        {
            // Null becomes nil, and Deserialize maps nil back to null.
            if (value == null) { writer.WriteNil(); return; }

            var formatterResolver = options.Resolver;
            // Must equal the ten pairs written below, or readers consume the wrong number of
            // entries.
            writer.WriteMapHeader(10);
            // CardTypeId is an int written directly; every other field here is a string or a
            // decimal sent through the resolver.
            writer.WriteRaw(GetSpan_CardTypeId()); writer.Write(value.CardTypeId);
            writer.WriteRaw(GetSpan_CardName()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CardName, options);
            writer.WriteRaw(GetSpan_Description()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_Currency()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
            writer.WriteRaw(GetSpan_WmCurrency()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.WmCurrency, options);
            writer.WriteRaw(GetSpan_Url()); formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
            // The four decimal fields use the resolved decimal formatter, so their wire form
            // depends on the options in use.
            writer.WriteRaw(GetSpan_IssueTariff()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.IssueTariff, options);
            writer.WriteRaw(GetSpan_MinAmount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MinAmount, options);
            writer.WriteRaw(GetSpan_MaxAmount()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.MaxAmount, options);
            writer.WriteRaw(GetSpan_Commission()); formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Commission, options);
        }

        /// <summary>
        /// Reads a map with this type's keys in any order; unknown keys are skipped and missing
        /// ones keep defaults.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCardsOrderableCardType Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // Returns null on nil before any depth bookkeeping, so nothing has to be undone on
            // this path.
            if (reader.TryReadNil())
            {
                return null;
            }

            // Paired with the Depth decrement near the end; raising it here lets the reader
            // enforce the configured maximum depth.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The pair count drives the loop below, which reads exactly this many keys and values.
            var length = reader.ReadMapHeader();
            // Defaults apply to any absent key: CardTypeId 0, strings null, decimals 0.
            var __CardTypeId__ = default(int);
            var __CardName__ = default(string);
            var __Description__ = default(string);
            var __Currency__ = default(string);
            var __WmCurrency__ = default(string);
            var __Url__ = default(string);
            var __IssueTariff__ = default(decimal);
            var __MinAmount__ = default(decimal);
            var __MaxAmount__ = default(decimal);
            var __Commission__ = default(decimal);

            // One key and one value per pass; a repeated key overwrites the earlier value.
            for (int i = 0; i < length; i++)
            {
                // Returns the key bytes without the string header, so the case labels below are
                // key lengths.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Unknown lengths and known lengths with mismatching bytes both skip the value
                    // and go on to the next pair.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;

                    // The only three-byte key, checked with one GetKey over all three bytes.
                    case 3:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157u) goto FAIL;
                        __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;

                    // Two eight-byte keys, each identified by one full chunk with no tail to
                    // check.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7308604759612744003u:  // CardName
                                __CardName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8746956283274491203u:  // Currency
                                __Currency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Nine-byte keys: GetKey consumes eight bytes and the one byte left is checked
                    // directly below.
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7959390431487093069u:  // MinAmount
                                // MinAmount and MaxAmount end in the same byte, so only the first
                                // chunk in the case label separates them.
                                if (stringKey[0] != (byte)'t') goto FAIL;
                                __MinAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7959390431487746381u:  // MaxAmount
                                if (stringKey[0] != (byte)'t') goto FAIL;
                                __MaxAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Ten-byte keys are matched as an eight-byte chunk and then a two-byte tail
                    // read by a second GetKey on the advanced span.
                    case 10:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7309475598591746371u:  // CardTypeId
                                // Without this tail check, any ten-byte key sharing the first
                                // eight bytes would be read as an int into CardTypeId.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673u) goto FAIL;
                                __CardTypeId__ = reader.ReadInt32();
                                continue;
                            case 7598543892948807491u:  // Commission
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28271u) goto FAIL;
                                __Commission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7954890152739040599u:  // WmCurrency
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 31075u) goto FAIL;
                                __WmCurrency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Eleven-byte keys are matched as an eight-byte chunk plus a three-byte tail.
                    case 11:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8241961587803648841u:  // IssueTariff
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6710889u) goto FAIL;
                                __IssueTariff__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8390322045806929220u:  // Description
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7237481u) goto FAIL;
                                __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                }
            }

            // Positional construction: the argument order must match the constructor's parameters,
            // and several adjacent arguments share a type, so a swap would not be caught at
            // compile time.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCardsOrderableCardType(__CardTypeId__, __CardName__, __Description__, __Currency__, __WmCurrency__, __Url__, __IssueTariff__, __MinAmount__, __MaxAmount__, __Commission__);
            // Balances the DepthStep taken on entry before handing the result back.
            reader.Depth--;
            return ____result;
        }

        /// <summary>
        /// Pre-encoded keys for Serialize: each holds a one-byte prefix and the key text, so
        /// WriteRaw can emit them unchanged.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_CardTypeId() { return new byte[] { 170, 67, 97, 114, 100, 84, 121, 112, 101, 73, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_CardName() { return new byte[] { 168, 67, 97, 114, 100, 78, 97, 109, 101 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[] { 171, 68, 101, 115, 99, 114, 105, 112, 116, 105, 111, 110 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Currency() { return new byte[] { 168, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_WmCurrency() { return new byte[] { 170, 87, 109, 67, 117, 114, 114, 101, 110, 99, 121 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[] { 163, 85, 114, 108 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_IssueTariff() { return new byte[] { 171, 73, 115, 115, 117, 101, 84, 97, 114, 105, 102, 102 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MinAmount() { return new byte[] { 169, 77, 105, 110, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_MaxAmount() { return new byte[] { 169, 77, 97, 120, 65, 109, 111, 117, 110, 116 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Commission() { return new byte[] { 170, 67, 111, 109, 109, 105, 115, 115, 105, 111, 110 }; }
    }
}
