/*
 * Four MessagePack formatters, each of which writes one request model as a map keyed by property
 * name and reads it back from such a map. Serialize writes a map header with a fixed pair count,
 * then for each property a prebuilt raw key span and its value. Strings, dates, enums, decimals,
 * nullable ints and nested objects go through formatters from options.Resolver, while ints, longs
 * and byte arrays are written directly. Deserialize reads each key, branches on its byte length
 * and then on its bytes, fills a local, skips unknown keys and builds the model through its
 * constructor. Each Deserialize raises and lowers reader.Depth around its work, so depth limits in
 * options.Security also cover nested models.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Maps the fifteen-property passport model to a string-keyed MessagePack map and back; the
    /// GetSpan_ methods at the bottom supply the key bytes for both directions.
    /// </summary>
    public sealed class TalvoTorWebModelsPassportRequestFormalPassportModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPassportRequestFormalPassportModel>
    {
        /// <summary>
        /// A null model becomes a single nil and nothing else, which Deserialize turns back into
        /// null through TryReadNil.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPassportRequestFormalPassportModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver is read once and asked per value; GetFormatterWithVerify throws if it
            // has no formatter for the requested type, so the options must carry a resolver that
            // covers string and DateTime.
            var formatterResolver = options.Resolver;
            
            // The pair count is fixed at 15 and must equal the number of key/value pairs written
            // below. Adding or removing a property without changing this number makes the output
            // unreadable as a map.
            writer.WriteMapHeader(15);
            // WriteRaw copies the span unchanged, so each span must already hold a complete
            // encoded string, header byte included. Deserialize relies on the same spans when it
            // compares keys with Slice(1).
            writer.WriteRaw(GetSpan_LastName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.LastName, options);
            writer.WriteRaw(GetSpan_FirstName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FirstName, options);
            writer.WriteRaw(GetSpan_MiddleName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MiddleName, options);
            writer.WriteRaw(GetSpan_BirthDate());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.BirthDate, options);
            writer.WriteRaw(GetSpan_PassportNumber());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PassportNumber, options);
            writer.WriteRaw(GetSpan_PassportIssuer());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PassportIssuer, options);
            writer.WriteRaw(GetSpan_PassportCountryId());
            // The int is written straight to the writer rather than through the resolver, and
            // Deserialize mirrors this with reader.ReadInt32.
            writer.Write(value.PassportCountryId);
            writer.WriteRaw(GetSpan_PassportIssueDate());
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.PassportIssueDate, options);
            writer.WriteRaw(GetSpan_AddressCountryId());
            writer.Write(value.AddressCountryId);
            writer.WriteRaw(GetSpan_Zipcode());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Zipcode, options);
            writer.WriteRaw(GetSpan_City());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.City, options);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_Inn());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Inn, options);
            writer.WriteRaw(GetSpan_Snils());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Snils, options);
            writer.WriteRaw(GetSpan_PersonalNumber());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PersonalNumber, options);
        }

        /// <summary>
        /// Keys may arrive in any order and may be missing or unknown. A key that appears twice is
        /// assigned twice, so its last value wins.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsPassportRequestFormalPassportModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil in place of the map returns null before the depth step, so no depth
            // bookkeeping is needed on that path.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises reader.Depth and checks it against the limit in options.Security.
            // The decrement just before the return restores it, and the two must stay paired.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The header gives the number of key/value pairs to consume; the loop reads exactly
            // that many keys, each followed by one value.
            var length = reader.ReadMapHeader();
            // Each local starts at its type's default, so a key missing from the input reaches the
            // constructor as null, 0 or default(DateTime).
            var __LastName__ = default(string);
            var __FirstName__ = default(string);
            var __MiddleName__ = default(string);
            var __BirthDate__ = default(DateTime);
            var __PassportNumber__ = default(string);
            var __PassportIssuer__ = default(string);
            var __PassportCountryId__ = default(int);
            var __PassportIssueDate__ = default(DateTime);
            var __AddressCountryId__ = default(int);
            var __Zipcode__ = default(string);
            var __City__ = default(string);
            var __Address__ = default(string);
            var __Inn__ = default(string);
            var __Snils__ = default(string);
            var __PersonalNumber__ = default(string);

            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan returns only the key's UTF-8 bytes without the string header,
                // which is why full comparisons below use the key spans without their first byte.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Dispatching on byte length first narrows the candidates. A length with no case
                // here falls to the outer default, which skips the value.
                switch (stringKey.Length)
                {
                    case 3:
                            // GetKey takes up to eight bytes from the front of stringKey, packs
                            // them into a ulong and advances the span past them. A 3-byte key is
                            // consumed whole, so this one comparison is an exact match.
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7237193uL)
                            {
                                // Jumping to the outer default skips the value, which keeps the
                                // reader on the next key instead of leaving an unread value in the
                                // stream.
                                goto default;
                            }

                            __Inn__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            // Inside the switch, continue moves to the next iteration of the for
                            // loop, so each matched key reads exactly one value.
                            continue;
                    case 4:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 2037672259uL)
                            {
                                goto default;
                            }

                            __City__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                    case 5:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495740087891uL)
                            {
                                goto default;
                            }

                            __Snils__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                    // Two keys share length 7, so one GetKey result that covers all seven bytes is
                    // switched on; any other 7-byte key is skipped by the inner default.
                    case 7:
                            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                            {
                                case 28539402220235098uL:
                                    {
                                        __Zipcode__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        continue;
                                    }

                                case 32496501869798465uL:
                                    {
                                        __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        continue;
                                    }

                                default:
                                    reader.Skip();
                                    continue;
                            }
                    // Eight bytes make exactly one chunk, so a single comparison checks the whole
                    // key.
                    case 8:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7308604759881245004uL)
                            {
                                goto default;
                            }

                            __LastName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                    // For 9-byte keys, GetKey consumes the first eight bytes, and the ninth byte
                    // is left in stringKey[0] for the checks below.
                    case 9:
                            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                            {
                                case 7881667084935129414uL:
                                    {
                                        // The first eight bytes matched, so this compares the one
                                        // remaining byte; a mismatch falls to the inner default
                                        // and skips the value.
                                        if (stringKey[0] != 101)
                                        {
                                            goto default;
                                        }

                                        __FirstName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        continue;
                                    }

                                case 8386059196561516866uL:
                                    {
                                        if (stringKey[0] != 101)
                                        {
                                            goto default;
                                        }

                                        __BirthDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                        continue;
                                    }

                                default:
                                    reader.Skip();
                                    continue;
                            }
                    // Keys longer than the chunk scheme handles here are compared byte for byte
                    // against the key span, with Slice(1) dropping its header byte.
                    case 10:
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>((global::System.ReadOnlySpan<byte>)stringKey, GetSpan_MiddleName().Slice(1)))
                            {
                                goto default;
                            }

                            __MiddleName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                    // A 14-byte key is read as an 8-byte chunk followed by a 6-byte chunk. The
                    // first chunk tells the two passport keys apart from PersonalNumber, and the
                    // second chunk settles the rest.
                    case 14:
                            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                            {
                                case 8390891584508617040uL:
                                    {
                                        // This second GetKey consumes the remaining six bytes, so
                                        // PassportNumber and PassportIssuer are both matched in
                                        // full.
                                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                        {
                                            case 125779768603982uL:
                                                {
                                                    __PassportNumber__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                                    continue;
                                                }

                                            case 125780087763785uL:
                                                {
                                                    __PassportIssuer__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                                    continue;
                                                }

                                            default:
                                                reader.Skip();
                                                continue;
                                        }
                                    }

                                case 7809644653794452816uL:
                                    {
                                        // PersonalNumber ends with the same six bytes as
                                        // PassportNumber, which is why the same tail constant is
                                        // checked here after a different first chunk.
                                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 125779768603982uL)
                                        {
                                            goto default;
                                        }

                                        __PersonalNumber__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        continue;
                                    }

                                default:
                                    reader.Skip();
                                    continue;
                            }
                    // The 16-byte key is compared in full against AddressCountryId's span without
                    // its header byte.
                    case 16:
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>((global::System.ReadOnlySpan<byte>)stringKey, GetSpan_AddressCountryId().Slice(1)))
                            {
                                goto default;
                            }

                            // The value is read directly as Int32, which matches the direct int
                            // write in Serialize.
                            __AddressCountryId__ = reader.ReadInt32();
                            continue;
                    // A 17-byte key splits into an 8-byte chunk, another 8-byte chunk and one last
                    // byte. The first chunk is the same one used for the 14-byte passport keys and
                    // must match before anything else is checked.
                    case 17:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8390891584508617040uL)
                            {
                                goto default;
                            }

                            // The second 8-byte chunk chooses between PassportIssueDate and
                            // PassportCountryId, and the leftover byte confirms the choice.
                            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                            {
                                case 8386059183693460297uL:
                                    {
                                        if (stringKey[0] != 101)
                                        {
                                            goto default;
                                        }

                                        __PassportIssueDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                        continue;
                                    }

                                case 5294388681345691459uL:
                                    {
                                        if (stringKey[0] != 100)
                                        {
                                            goto default;
                                        }

                                        // The value is read directly as Int32, mirroring the
                                        // direct write of PassportCountryId in Serialize.
                                        __PassportCountryId__ = reader.ReadInt32();
                                        continue;
                                    }

                                default:
                                    reader.Skip();
                                    continue;
                            }
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // The arguments follow the order in which the locals are declared, which is also the
            // constructor's parameter order; keep them aligned if the constructor changes.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPassportRequestFormalPassportModel(__LastName__, __FirstName__, __MiddleName__, __BirthDate__, __PassportNumber__, __PassportIssuer__, __PassportCountryId__, __PassportIssueDate__, __AddressCountryId__, __Zipcode__, __City__, __Address__, __Inn__, __Snils__, __PersonalNumber__);
            // Undoes the DepthStep taken at the start, so a parent formatter sees the depth it had
            // before this model.
            reader.Depth--;
            return ____result;
        }
        
        /// <summary>
        /// In each key span, the first byte is the string header and the rest are the key's bytes.
        /// Renaming a key means updating the span, its length case and any chunk constants or
        /// leftover-byte checks in Deserialize together.
        /// </summary>
        static global::System.ReadOnlySpan<byte> GetSpan_LastName() => new byte[] { 168, 76, 97, 115, 116, 78, 97, 109, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_FirstName() => new byte[] { 169, 70, 105, 114, 115, 116, 78, 97, 109, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_MiddleName() => new byte[] { 170, 77, 105, 100, 100, 108, 101, 78, 97, 109, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_BirthDate() => new byte[] { 169, 66, 105, 114, 116, 104, 68, 97, 116, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_PassportNumber() => new byte[] { 174, 80, 97, 115, 115, 112, 111, 114, 116, 78, 117, 109, 98, 101, 114 };
        static global::System.ReadOnlySpan<byte> GetSpan_PassportIssuer() => new byte[] { 174, 80, 97, 115, 115, 112, 111, 114, 116, 73, 115, 115, 117, 101, 114 };
        static global::System.ReadOnlySpan<byte> GetSpan_PassportCountryId() => new byte[] { 177, 80, 97, 115, 115, 112, 111, 114, 116, 67, 111, 117, 110, 116, 114, 121, 73, 100 };
        static global::System.ReadOnlySpan<byte> GetSpan_PassportIssueDate() => new byte[] { 177, 80, 97, 115, 115, 112, 111, 114, 116, 73, 115, 115, 117, 101, 68, 97, 116, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_AddressCountryId() => new byte[] { 176, 65, 100, 100, 114, 101, 115, 115, 67, 111, 117, 110, 116, 114, 121, 73, 100 };
        static global::System.ReadOnlySpan<byte> GetSpan_Zipcode() => new byte[] { 167, 90, 105, 112, 99, 111, 100, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_City() => new byte[] { 164, 67, 105, 116, 121 };
        static global::System.ReadOnlySpan<byte> GetSpan_Address() => new byte[] { 167, 65, 100, 100, 114, 101, 115, 115 };
        static global::System.ReadOnlySpan<byte> GetSpan_Inn() => new byte[] { 163, 73, 110, 110 };
        static global::System.ReadOnlySpan<byte> GetSpan_Snils() => new byte[] { 165, 83, 110, 105, 108, 115 };
        static global::System.ReadOnlySpan<byte> GetSpan_PersonalNumber() => new byte[] { 174, 80, 101, 114, 115, 111, 110, 97, 108, 78, 117, 109, 98, 101, 114 };
    }
}


namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Maps the three-property upload model, which holds an enum type, raw bytes and a file name,
    /// to a string-keyed MessagePack map and back.
    /// </summary>
    public sealed class TalvoTorWebModelsPassportUploadDocumentModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPassportUploadDocumentModel>
    {
        /// <summary>
        /// A null model is written as nil, and any other model as a map of exactly three pairs.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPassportUploadDocumentModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            
            // The count of 3 must match the three key/value pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Type());
            // The enum is written through the resolver's formatter for TypeEnum, and Deserialize
            // reads it back through the same formatter type.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPassportUploadDocumentModel.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Data());
            // The byte array is written directly as binary, and a null array is written as nil;
            // Deserialize reads both forms with ReadBytes.
            writer.Write(value.Data);
            writer.WriteRaw(GetSpan_FileName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FileName, options);
        }

        /// <summary>
        /// Keys may arrive in any order, unknown keys are skipped, and the last value wins for a
        /// repeated key.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsPassportUploadDocumentModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth under the security limit; the decrement before the return
            // restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Type starts as NUMBER_0 rather than an unset value, so input without a Type key
            // yields a model whose type is NUMBER_0.
            var __Type__ = global::IO.Swagger.Model.TalvoTorWebModelsPassportUploadDocumentModel.TypeEnum.NUMBER_0;
            var __Data__ = default(byte[]);
            var __FileName__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Type and Data are both four bytes long, so one GetKey covers each whole key
                    // and one switch separates them.
                    case 4:
                            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                            {
                                case 1701869908uL:
                                    {
                                        __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPassportUploadDocumentModel.TypeEnum>().Deserialize(ref reader, options);
                                        continue;
                                    }

                                case 1635017028uL:
                                    {
                                        // ReadBytes yields a nullable sequence, and the helper
                                        // turns a nil into a null array and binary data into a
                                        // byte array.
                                        __Data__ = global::MessagePack.Internal.CodeGenHelpers.GetArrayFromNullableSequence(reader.ReadBytes());
                                        continue;
                                    }

                                default:
                                    reader.Skip();
                                    continue;
                            }
                    // FileName is exactly eight bytes long, so a single chunk comparison
                    // identifies it.
                    case 8:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7308604759629130054uL)
                            {
                                goto default;
                            }

                            __FileName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // The constructor takes Data, FileName and Type, an order that differs from both the
            // wire order and the order of the locals, so keep these arguments matched by name.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPassportUploadDocumentModel(__Data__, __FileName__, __Type__);
            reader.Depth--;
            return ____result;
        }
        
        /// <summary>
        /// Key spans used raw by Serialize; the first byte is the string header, and the 4-byte and
        /// 8-byte keys are matched in Deserialize through chunk constants.
        /// </summary>
        static global::System.ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_Data() => new byte[] { 164, 68, 97, 116, 97 };
        static global::System.ReadOnlySpan<byte> GetSpan_FileName() => new byte[] { 168, 70, 105, 108, 101, 78, 97, 109, 101 };
    }
}


namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Maps the five-property invoice payment model to a string-keyed MessagePack map and back,
    /// including a nested security data object.
    /// </summary>
    public sealed class TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel>
    {
        /// <summary>
        /// A null model is written as nil, and any other model as a map of exactly five pairs.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            
            // The count of 5 must match the five key/value pairs written below.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_ProtectionType());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel.ProtectionTypeEnum>().Serialize(ref writer, value.ProtectionType, options);
            writer.WriteRaw(GetSpan_InvoiceId());
            // InvoiceId is a long written directly and read back with ReadInt64, without a
            // resolver lookup.
            writer.Write(value.InvoiceId);
            writer.WriteRaw(GetSpan_FromPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.FromPurse, options);
            writer.WriteRaw(GetSpan_ProtectionCode());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ProtectionCode, options);
            writer.WriteRaw(GetSpan_SecurityData());
            // The nested object is handed to whatever formatter the resolver supplies for its
            // type; that formatter writes nil for a null value, and its own depth step runs inside
            // this one.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Serialize(ref writer, value.SecurityData, options);
        }

        /// <summary>
        /// Keys may arrive in any order, unknown keys are skipped, and the last value wins for a
        /// repeated key.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth before any nested reads, so SecurityData is checked one level
            // deeper; the decrement before the return restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // ProtectionType starts as NUMBER_0, so a payload without that key produces NUMBER_0;
            // the other locals default to 0 or null.
            var __ProtectionType__ = global::IO.Swagger.Model.TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel.ProtectionTypeEnum.NUMBER_0;
            var __InvoiceId__ = default(long);
            var __FromPurse__ = default(string);
            var __ProtectionCode__ = default(string);
            var __SecurityData__ = default(global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // InvoiceId and FromPurse are both nine bytes long. The first eight bytes pick
                    // between them, and the ninth byte, left in stringKey[0], confirms the match.
                    case 9:
                            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                            {
                                case 5288742641909263945uL:
                                    {
                                        // Checks the one byte left after the first chunk; a
                                        // mismatch falls to the inner default and skips the value.
                                        if (stringKey[0] != 100)
                                        {
                                            goto default;
                                        }

                                        __InvoiceId__ = reader.ReadInt64();
                                        continue;
                                    }

                                case 8318840450000581190uL:
                                    {
                                        if (stringKey[0] != 101)
                                        {
                                            goto default;
                                        }

                                        __FromPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        continue;
                                    }

                                default:
                                    reader.Skip();
                                    continue;
                            }
                    // The 12-byte SecurityData key is compared byte for byte against its span
                    // without the header byte.
                    case 12:
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>((global::System.ReadOnlySpan<byte>)stringKey, GetSpan_SecurityData().Slice(1)))
                            {
                                goto default;
                            }

                            // Reading through the nested formatter consumes the whole nested map,
                            // so the loop resumes on the next key of this map.
                            __SecurityData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorCoreDataTransactionSecurityData>().Deserialize(ref reader, options);
                            continue;
                    // ProtectionCode and ProtectionType share both the 14-byte length and their
                    // first eight bytes. The first chunk filters, and the six-byte tail decides
                    // between them.
                    case 14:
                            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                            {
                                case 7598807758677176912uL:
                                    {
                                        // This second GetKey consumes the last six bytes, so both
                                        // keys are matched in full; any other tail skips the
                                        // value.
                                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                                        {
                                            case 111482037825135uL:
                                                {
                                                    __ProtectionCode__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                                    continue;
                                                }

                                            case 111533746318959uL:
                                                {
                                                    __ProtectionType__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel.ProtectionTypeEnum>().Deserialize(ref reader, options);
                                                    continue;
                                                }

                                            default:
                                                reader.Skip();
                                                continue;
                                        }
                                    }

                                default:
                                    reader.Skip();
                                    continue;
                            }
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // The constructor takes InvoiceId, FromPurse, ProtectionCode, ProtectionType and
            // SecurityData, an order that differs from the wire order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel(__InvoiceId__, __FromPurse__, __ProtectionCode__, __ProtectionType__, __SecurityData__);
            reader.Depth--;
            return ____result;
        }
        
        /// <summary>
        /// Key spans written raw by Serialize; only SecurityData's span is also used in
        /// Deserialize, through Slice(1).
        /// </summary>
        static global::System.ReadOnlySpan<byte> GetSpan_ProtectionType() => new byte[] { 174, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 84, 121, 112, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_InvoiceId() => new byte[] { 169, 73, 110, 118, 111, 105, 99, 101, 73, 100 };
        static global::System.ReadOnlySpan<byte> GetSpan_FromPurse() => new byte[] { 169, 70, 114, 111, 109, 80, 117, 114, 115, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_ProtectionCode() => new byte[] { 174, 80, 114, 111, 116, 101, 99, 116, 105, 111, 110, 67, 111, 100, 101 };
        static global::System.ReadOnlySpan<byte> GetSpan_SecurityData() => new byte[] { 172, 83, 101, 99, 117, 114, 105, 116, 121, 68, 97, 116, 97 };
    }
}


namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Maps the four-property payment link model to a string-keyed MessagePack map and back; two of
    /// its properties are nullable ints.
    /// </summary>
    public sealed class TalvoTorWebModelsPaymentLinkCreatePaymentLinkModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel>
    {
        /// <summary>
        /// A null model is written as nil, and any other model as a map of exactly four pairs.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            
            // The count of 4 must match the four key/value pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Notes());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
            writer.WriteRaw(GetSpan_Amount());
            // The decimal goes through the resolver's decimal formatter, and Deserialize reads it
            // back through the same formatter type.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_ValidityPeriodHours());
            // The nullable int goes through the resolver, which writes nil for null, so a missing
            // value travels as nil rather than as 0.
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.ValidityPeriodHours, options);
            writer.WriteRaw(GetSpan_StoreInvoiceId());
            formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.StoreInvoiceId, options);
        }

        /// <summary>
        /// Keys may arrive in any order, unknown keys are skipped, and the last value wins for a
        /// repeated key.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises reader.Depth under the security limit; the decrement before the return
            // restores it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Notes__ = default(string);
            var __Amount__ = default(decimal);
            // Both nullable ints start as null, so an absent key stays distinguishable from an
            // explicit 0.
            var __ValidityPeriodHours__ = default(int?);
            var __StoreInvoiceId__ = default(int?);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Notes is five bytes long, so one GetKey covers the whole key.
                    case 5:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495623368526uL)
                            {
                                goto default;
                            }

                            __Notes__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                    // Amount is six bytes long, so again one chunk is the whole key.
                    case 6:
                            if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 128017765461313uL)
                            {
                                goto default;
                            }

                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                    // The 14-byte StoreInvoiceId key is compared byte for byte against its span
                    // without the header byte.
                    case 14:
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>((global::System.ReadOnlySpan<byte>)stringKey, GetSpan_StoreInvoiceId().Slice(1)))
                            {
                                goto default;
                            }

                            __StoreInvoiceId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                            continue;
                    // ValidityPeriodHours, at 19 bytes, is also compared byte for byte rather than
                    // chunk by chunk.
                    case 19:
                            if (!global::System.MemoryExtensions.SequenceEqual<byte>((global::System.ReadOnlySpan<byte>)stringKey, GetSpan_ValidityPeriodHours().Slice(1)))
                            {
                                goto default;
                            }

                            __ValidityPeriodHours__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
                            continue;
                    default:
                        reader.Skip();
                        continue;
                }
            }

            // The constructor takes Notes, Amount, ValidityPeriodHours and StoreInvoiceId, which
            // matches the order of the locals.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel(__Notes__, __Amount__, __ValidityPeriodHours__, __StoreInvoiceId__);
            reader.Depth--;
            return ____result;
        }
        
        /// <summary>
        /// Key spans written raw by Serialize, each a header byte followed by the key bytes; the
        /// two longer spans are also reused in Deserialize through Slice(1).
        /// </summary>
        static global::System.ReadOnlySpan<byte> GetSpan_Notes() => new byte[] { 165, 78, 111, 116, 101, 115 };
        static global::System.ReadOnlySpan<byte> GetSpan_Amount() => new byte[] { 166, 65, 109, 111, 117, 110, 116 };
        static global::System.ReadOnlySpan<byte> GetSpan_ValidityPeriodHours() => new byte[] { 179, 86, 97, 108, 105, 100, 105, 116, 121, 80, 101, 114, 105, 111, 100, 72, 111, 117, 114, 115 };
        static global::System.ReadOnlySpan<byte> GetSpan_StoreInvoiceId() => new byte[] { 174, 83, 116, 111, 114, 101, 73, 110, 118, 111, 105, 99, 101, 73, 100 };
    }
}
