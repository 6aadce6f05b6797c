/*
 * Five MessagePack formatters that convert money-transfer models (transfer details, recipient,
 * initiate request, limit, credit return) to and from MessagePack maps with string keys. Each
 * Serialize writes a map with a fixed entry count and a fixed key order. Each value is written
 * either directly on the writer or through a formatter obtained from options.Resolver, and nested
 * models are reached the same way. Each Deserialize reads whatever map arrives: it matches keys by
 * byte length and then by content, skips keys it does not know, and passes the collected values to
 * the model's constructor. A depth counter on the reader is raised at the start of each non-nil
 * read and lowered before returning, so nested objects share one depth budget.
 */
#pragma warning disable 219
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using MessagePack;

    /// <summary>
    /// Writes a transfer-details model as a seven-entry map and reads it back; the nested recipient
    /// value goes through the resolver rather than being encoded here.
    /// </summary>
    public sealed class TalvoTorWebModelsWmToPhoneTransDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneTransDetailsModel>
    {
        /// <summary>
        /// Each GetSpan_ helper returns one key already in MessagePack string form: a header byte
        /// followed by the key bytes. Serialize can therefore emit the key with WriteRaw, and
        /// Deserialize compares against Slice(1), the key bytes without that header.
        /// </summary>
        static global::System.ReadOnlySpan<byte> GetSpan_Phone() { return new byte[6] { 165, 80, 104, 111, 110, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_FromPurse() { return new byte[10] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Notes() { return new byte[6] { 165, 78, 111, 116, 101, 115 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Comission() { return new byte[10] { 169, 67, 111, 109, 105, 115, 115, 105, 111, 110 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_SmsComission() { return new byte[13] { 172, 83, 109, 115, 67, 111, 109, 105, 115, 115, 105, 111, 110 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Recepient() { return new byte[10] { 169, 82, 101, 99, 101, 112, 105, 101, 110, 116 }; }

        /// <summary>
        /// A null model becomes a single nil. Otherwise the method writes a map of key/value pairs
        /// in the fixed order below, which a reader does not depend on.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneTransDetailsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver is read once and reused. GetFormatterWithVerify throws when the
            // resolver has no formatter for the requested type, so a missing registration fails
            // here rather than producing partial output.
            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below (seven). If a
            // property is added without raising it, readers will treat the extra bytes as the next
            // object.
            writer.WriteMapHeader(7);
            writer.WriteRaw(GetSpan_Phone());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Phone, options);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_Amount());
            // Amount, Comission and SmsComission use the resolver's decimal formatter, so their
            // wire form depends on that formatter rather than on this class.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Notes());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
            writer.WriteRaw(GetSpan_Comission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comission, options);
            writer.WriteRaw(GetSpan_SmsComission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.SmsComission, options);
            writer.WriteRaw(GetSpan_Recepient());
            // The recipient is serialized by whatever formatter the resolver supplies for its
            // type. A null recipient is passed through unchanged for that formatter to handle.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmRecepientModel>().Serialize(ref writer, value.Recepient, options);
        }

        /// <summary>
        /// Returns null for a nil token. Otherwise it accepts a map with any number of entries in
        /// any order and fills each property that is found.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneTransDetailsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // The nil check runs before DepthStep, so a null result leaves the reader depth
            // unchanged and needs no matching decrement.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and throws once it passes the maximum set in the
            // security options. The decrement before the return keeps the count balanced for the
            // caller.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The length comes from the stream, not from the seven keys Serialize writes. Fewer
            // entries leave defaults, and extra entries are skipped.
            var length = reader.ReadMapHeader();
            // These locals start at default values, so any key absent from the input yields null
            // for strings and the recipient, and 0 for the decimals.
            var __Phone__ = default(string);
            var __FromPurse__ = default(string);
            var __Amount__ = default(decimal);
            var __Notes__ = default(string);
            var __Comission__ = default(decimal);
            var __SmsComission__ = default(decimal);
            var __Recepient__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmRecepientModel);

            // If a key appears more than once, each occurrence overwrites the local, so the last
            // value read wins.
            for (int i = 0; i < length; i++)
            {
                // Reads one key and returns its bytes without the string header. These bytes are
                // what the length switch and the comparisons below examine.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length first narrows each key to a few candidates before any
                // content comparison.
                switch (stringKey.Length)
                {
                    case 5:
                        // GetKey packs up to eight key bytes into a ulong and advances stringKey
                        // past them. A five-byte key fits entirely, so one integer comparison
                        // identifies it, and the two five-byte keys differ only in that value.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435644491856UL:
                                __Phone__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                // Continue moves to the next entry and bypasses reader.Skip,
                                // because the property's formatter has already consumed the value.
                                continue;
                            case 495623368526UL:
                                __Notes__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                        // A key with a known length but unknown content falls out of the switch to
                        // reader.Skip below.
                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // For nine-byte keys GetKey consumes the first eight bytes and leaves
                    // stringKey on the ninth. Each case therefore needs both the packed value and
                    // the when guard on the remaining byte to match the whole key.
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7954880248278115666UL when stringKey[0] == 116:
                                __Recepient__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmRecepientModel>().Deserialize(ref reader, options);
                                continue;
                            case 8028074750291832643UL when stringKey[0] == 110:
                                __Comission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8318840450000581190UL when stringKey[0] == 101:
                                __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    // Only one key has twelve bytes, so a direct byte-by-byte comparison against
                    // the stored key without its header settles the match.
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_SmsComission().Slice(1)))
                        {
                            __SmsComission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Skip discards the whole value of an unmatched key, including any nested map or
                // array, so unknown fields do not stop the read.
                reader.Skip();
            }

            // The model is built only after all entries are read. Properties are passed to the
            // constructor positionally, so the argument order here must follow the constructor's
            // parameter order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneTransDetailsModel(__Phone__, __FromPurse__, __Amount__, __Notes__, __Comission__, __SmsComission__, __Recepient__);
            // Undoes the DepthStep above. Without it, every nested read would use up depth for the
            // rest of the stream.
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    /// Writes a recipient as a three-entry map of strings and reads it back. It follows the same
    /// pattern as the details formatter.
    /// </summary>
    public sealed class TalvoTorWebModelsWmToPhoneWmRecepientModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmRecepientModel>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[5] { 164, 78, 97, 109, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[5] { 164, 87, 109, 105, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Purse() { return new byte[6] { 165, 80, 117, 114, 115, 101 }; }

        /// <summary>
        /// Null becomes nil. Otherwise it writes three pairs: name, identifier and purse.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmRecepientModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Three matches the three key/value pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_Purse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Purse, options);
        }

        /// <summary>
        /// Nil gives null. Otherwise it fills name, identifier and purse from a map whose keys may
        /// come in any order.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmRecepientModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // Any entry count is accepted. Missing strings stay null.
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);
            var __Wmid__ = default(string);
            var __Purse__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Two of the keys are four bytes long. Each fits within one GetKey step, so
                    // the packed value alone tells them apart.
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1684630871UL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    // The purse key is the only five-byte key in this model.
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435728577872UL)
                        {
                            __Purse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Values under unrecognized keys are skipped whole.
                reader.Skip();
            }

            // Absent fields are passed to the constructor as null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmRecepientModel(__Name__, __Wmid__, __Purse__);
            // Balances the DepthStep taken after the nil check.
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    /// Writes and reads an initiate request as a five-entry map. Its security-data member is
    /// another model handled through the resolver.
    /// </summary>
    public sealed class TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_ToPhone() { return new byte[8] { 167, 84, 111, 80, 104, 111, 110, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_FromPurse() { return new byte[10] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Notes() { return new byte[6] { 165, 78, 111, 116, 101, 115 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_SecurityData() { return new byte[13] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 }; }

        /// <summary>
        /// Null becomes nil. Otherwise five pairs are written, with the decimal and string values
        /// going through resolver formatters.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Five matches the number of key/value pairs written below.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_ToPhone());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPhone, options);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_Notes());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
            writer.WriteRaw(GetSpan_SecurityData());
            // Security data is encoded by the resolver's formatter for its type, so this class
            // only supplies the key.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        /// <summary>
        /// Nil gives null. Otherwise the keys may arrive in any order and missing ones keep their
        /// defaults.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Amount__ = default(decimal);
            var __ToPhone__ = default(string);
            var __FromPurse__ = default(string);
            var __Notes__ = default(string);
            var __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Only one five-byte key exists in this model, so a single comparison replaces
                    // a switch.
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 495623368526UL)
                        {
                            __Notes__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // The seven-byte key also fits in one GetKey step.
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28550397418303316UL)
                        {
                            __ToPhone__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // Here the nine-byte key is checked with a full byte comparison rather than a
                    // packed value plus guard. Both approaches require all nine bytes to match.
                    case 9:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_FromPurse().Slice(1)))
                        {
                            __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // The twelve-byte security-data key is compared in full against its stored
                    // span without the header.
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_SecurityData().Slice(1)))
                        {
                            __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }

                // Unknown keys and keys that match only in length are skipped here.
                reader.Skip();
            }

            // A request with no security-data entry is built with a null value for it.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel(__Amount__, __ToPhone__, __FromPurse__, __Notes__, __SecurityData__);
            // Restores the depth raised at the start of this read.
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    /// Writes and reads a limit model: a type string plus minimum and maximum decimals.
    /// </summary>
    public sealed class TalvoTorWebModelsWmToPhoneWmToPhoneLimitModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[5] { 164, 84, 121, 112, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Min() { return new byte[4] { 163, 77, 105, 110 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Max() { return new byte[4] { 163, 77, 97, 120 }; }

        /// <summary>
        /// Null becomes nil. Otherwise three pairs are written in the order type, minimum, maximum.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Three matches the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Min());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Min, options);
            writer.WriteRaw(GetSpan_Max());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Max, options);
        }

        /// <summary>
        /// Nil gives null. Otherwise it reads a map whose minimum and maximum default to 0 when
        /// their keys are absent.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Type__ = default(string);
            var __Min__ = default(decimal);
            var __Max__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The order of the length cases does not matter, because each key length selects
                // exactly one case.
                switch (stringKey.Length)
                {
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 1701869908UL)
                        {
                            __Type__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 3:
                        // The two three-byte keys are distinguished by their packed values alone.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7235917UL:
                                __Min__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 7889229UL:
                                __Max__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                }

                // Values under unrecognized keys are skipped.
                reader.Skip();
            }

            // Missing bounds become 0, which a caller cannot tell apart from an explicit zero.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel(__Type__, __Min__, __Max__);
            // Balances the DepthStep for this object.
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    /// Writes and reads a credit-return model with nine entries. The two integer fields are encoded
    /// directly on the writer instead of through the resolver.
    /// </summary>
    public sealed class TalvoTorWebModelsWmTransactionCreditReturnDetailsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionCreditReturnDetailsModel>
    {
        static global::System.ReadOnlySpan<byte> GetSpan_TransactionId() { return new byte[14] { 173, 84, 114, 97, 110, 115, 97, 99, 116, 105, 111, 110, 73, 100 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_ToPurse() { return new byte[8] { 167, 84, 111, 80, 117, 114, 115, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_FromPurse() { return new byte[10] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Amount() { return new byte[7] { 166, 65, 109, 111, 117, 110, 116 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Notes() { return new byte[6] { 165, 78, 111, 116, 101, 115 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Comission() { return new byte[10] { 169, 67, 111, 109, 105, 115, 115, 105, 111, 110 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_SmsComission() { return new byte[13] { 172, 83, 109, 115, 67, 111, 109, 105, 115, 115, 105, 111, 110 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_Protection() { return new byte[11] { 170, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110 }; }
        static global::System.ReadOnlySpan<byte> GetSpan_SystemId() { return new byte[9] { 168, 83, 121, 115, 116, 101, 109, 73, 100 }; }

        /// <summary>
        /// Null becomes nil. Otherwise nine pairs are written: the two integers go straight to the
        /// writer, and the decimals and strings go through resolver formatters.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionCreditReturnDetailsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Nine matches the nine key/value pairs written below.
            writer.WriteMapHeader(9);
            writer.WriteRaw(GetSpan_TransactionId());
            // Write(long) stores the value in the shortest MessagePack integer form that holds it,
            // so small identifiers take fewer bytes.
            writer.Write(value.TransactionId);
            writer.WriteRaw(GetSpan_ToPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ToPurse, options);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_Amount());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Notes());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
            writer.WriteRaw(GetSpan_Comission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Comission, options);
            writer.WriteRaw(GetSpan_SmsComission());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.SmsComission, options);
            writer.WriteRaw(GetSpan_Protection());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Protection, options);
            writer.WriteRaw(GetSpan_SystemId());
            // SystemId is an int and is also written directly in compact integer form.
            writer.Write(value.SystemId);
        }

        /// <summary>
        /// Nil gives null. Otherwise it fills nine locals, reading the two integer fields with the
        /// reader's own integer methods.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionCreditReturnDetailsModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // The transaction id defaults to 0 and the system id to 0 when their keys are missing
            // from the map.
            var __TransactionId__ = default(long);
            var __ToPurse__ = default(string);
            var __FromPurse__ = default(string);
            var __Amount__ = default(decimal);
            var __Notes__ = default(string);
            var __Comission__ = default(decimal);
            var __SmsComission__ = default(decimal);
            var __Protection__ = default(string);
            var __SystemId__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 495623368526UL)
                        {
                            __Notes__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // The seven-byte purse key is matched by one packed comparison.
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 28555908079447892UL)
                        {
                            __ToPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // This key is exactly eight bytes, so one GetKey step covers it completely and
                    // no extra byte check is needed.
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 7226427359605520723UL)
                        {
                            // ReadInt32 accepts any MessagePack integer encoding but throws if the
                            // stored value does not fit in an int.
                            __SystemId__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                    // The two nine-byte keys share this case. The packed first eight bytes plus
                    // the guard on the ninth identify each one.
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8028074750291832643UL when stringKey[0] == 110:
                                __Comission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                                continue;
                            case 8318840450000581190UL when stringKey[0] == 101:
                                __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }

                        break;
                    // The ten-byte key is compared in full against its stored bytes without the
                    // header.
                    case 10:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Protection().Slice(1)))
                        {
                            __Protection__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // The twelve-byte key is compared in full, as in the details formatter.
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_SmsComission().Slice(1)))
                        {
                            __SmsComission__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // The thirteen-byte transaction-id key uses the same full comparison.
                    case 13:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_TransactionId().Slice(1)))
                        {
                            // ReadInt64 reads any integer form that fits in a long, including the
                            // compact forms Serialize produces.
                            __TransactionId__ = reader.ReadInt64();
                            continue;
                        }

                        break;
                }

                // Unmatched keys have their values skipped so that the following key is read
                // correctly.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmTransactionCreditReturnDetailsModel(__TransactionId__, __ToPurse__, __FromPurse__, __Amount__, __Notes__, __Comission__, __SmsComission__, __Protection__, __SystemId__);
            // Undoes the DepthStep taken at the start of this read.
            reader.Depth--;
            return ____result;
        }
    }
}
#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
#pragma warning restore 219
