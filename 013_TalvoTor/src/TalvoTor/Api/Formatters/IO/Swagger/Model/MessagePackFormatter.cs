/*
 * Converts six API model types to and from MessagePack maps keyed by property name, with one
 * formatter class per model. Serialize writes a null model as nil. Otherwise it writes a map
 * header with a fixed pair count, then each pre-encoded key followed by its value. Lists, strings,
 * dates, GUIDs and nested models go through formatters taken from the options' resolver, while
 * numbers and booleans are written directly. Deserialize reads the map header, then for each entry
 * reads the key bytes, narrows by key length, compares the bytes, and either stores the value in a
 * local or skips it. It then builds the model through its constructor, raising the reader's depth
 * before the entries and lowering it after.
 */
using System;
using System.Buffers;
using MessagePack;

#pragma warning disable 219 // disable unused variables warning

namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
  /// <summary>
  /// Formatter for a model whose five properties are all lists, so every value in both directions
  /// is handled by the resolver's formatter for the matching list type.
  /// </summary>
  public sealed class TalvoTorWebModelsRecentRecentItemsModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRecentRecentItemsModel>
  {

        // Messages
        static ReadOnlySpan<byte> GetSpan_Messages() { return new byte[]{168, 77, 101, 115, 115, 97, 103, 101, 115}; }

        // Transactions
        static ReadOnlySpan<byte> GetSpan_Transactions() { return new byte[]{172, 84, 114, 97, 110, 115, 97, 99, 116, 105, 111, 110, 115}; }

        // IncomingInvoices
        static ReadOnlySpan<byte> GetSpan_IncomingInvoices() { return new byte[]{176, 73, 110, 99, 111, 109, 105, 110, 103, 73, 110, 118, 111, 105, 99, 101, 115}; }

        // OutgoingInvoices
        static ReadOnlySpan<byte> GetSpan_OutgoingInvoices() { return new byte[]{176, 79, 117, 116, 103, 111, 105, 110, 103, 73, 110, 118, 111, 105, 99, 101, 115}; }

        // Counters
        static ReadOnlySpan<byte> GetSpan_Counters() { return new byte[]{168, 67, 111, 117, 110, 116, 101, 114, 115}; }
        /// <summary>
        /// Writes a five-entry map in the fixed order Messages, Transactions, IncomingInvoices,
        /// OutgoingInvoices, Counters. Each key is emitted with WriteRaw from its GetSpan helper,
        /// whose bytes already carry the string prefix, so no key is encoded at run time.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRecentRecentItemsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes a single nil token, which Deserialize maps back to null through
            // TryReadNil.
            if (value == null) 
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below. If a property is
            // added or removed without changing it, readers consume the wrong number of entries.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Messages());
            // The formatter is looked up from the resolver on every call rather than held in a
            // field, so a different options object can change how the list is encoded.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>>().Serialize(ref writer, value.Messages, options);
            writer.WriteRaw(GetSpan_Transactions());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>>().Serialize(ref writer, value.Transactions, options);
            writer.WriteRaw(GetSpan_IncomingInvoices());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Serialize(ref writer, value.IncomingInvoices, options);
            writer.WriteRaw(GetSpan_OutgoingInvoices());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Serialize(ref writer, value.OutgoingInvoices, options);
            writer.WriteRaw(GetSpan_Counters());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRecentCounter>>().Serialize(ref writer, value.Counters, options);
        }

        /// <summary>
        /// Rebuilds the model from a map whose keys may come in any order. A key that is absent
        /// leaves its list null, a key that is not recognised is skipped, and a key repeated in the
        /// map is overwritten by its last occurrence.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsRecentRecentItemsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) 
            {
                return null;
            }

            // DepthStep raises reader.Depth and checks it against the limit in the security
            // options before any nested value is read; the matching decrement happens only after
            // the model is built.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // length counts key/value pairs, so an empty map runs the loop zero times and produces
            // a model with all five lists null.
            var length = reader.ReadMapHeader();
            // The locals start as null so that any key missing from the input reaches the
            // constructor as null.
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage> __Messages__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction> __Transactions__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice> __IncomingInvoices__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice> __OutgoingInvoices__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRecentCounter> __Counters__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRecentCounter>);

            for (int i = 0; i < length; i++)
            {
                // Reads the key as raw UTF-8 bytes without allocating a string, so matching below
                // is done on bytes.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Keys are first sorted by byte length, so a key whose length matches no property
                // is rejected without comparing its content.
                switch (stringKey.Length)
                {
                    default:
                    // Every unmatched length and every failed comparison (goto FAIL) lands here.
                    // The key has already been read, so Skip discards the value that follows it,
                    // and continue moves on to the next pair.
                    FAIL:
                    reader.Skip();
                    continue;
                    // Messages and Counters are both eight bytes. GetKey consumes up to eight
                    // bytes from the front of the span and returns them as one number, so a single
                    // constant per name decides the match.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            // goto FAIL leaves the inner switch and jumps to the skip branch of
                            // the outer switch.
                            default: goto FAIL;
                            case 8315165955255919949UL: // Messages
                            __Messages__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>>().Deserialize(ref reader, options);
                            // This break exits only the inner switch; the break after the inner
                            // switch exits the outer one and returns to the loop.
                            break;
                            case 8318823012450529091UL: // Counters
                            __Counters__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRecentCounter>>().Deserialize(ref reader, options);
                            break;
                        }

                        break;
                    case 12: // Transactions
                        // Slice(1) drops the prefix byte of the stored key so that only the name
                        // bytes are compared with the key read from the stream. Any twelve-byte
                        // key that differs is skipped.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Transactions().Slice(1))) goto FAIL;

                    __Transactions__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction>>().Deserialize(ref reader, options);
                    break;
                    // Sixteen-byte names take two GetKey calls. The first consumes the leading
                    // eight bytes and picks the candidate; the second consumes the last eight and
                    // confirms it.
                    case 16: // IncomingInvoices, OutgoingInvoices
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7453010352085888585UL: // IncomingInvoices
                                // The span was advanced by the first call, so this reads the
                                // trailing eight bytes. Both invoice names share this trailing
                                // constant, as the OutgoingInvoices branch shows, which is why
                                // only the first chunk tells them apart.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8315161591502237257UL) goto FAIL;

                            __IncomingInvoices__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Deserialize(ref reader, options);
                            break;
                            case 7453010360542721359UL: // OutgoingInvoices
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8315161591502237257UL) goto FAIL;

                            __OutgoingInvoices__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>>().Deserialize(ref reader, options);
                            break;
                        }

                        break;
                }
            }

            // Values are passed by position, so the constructor's parameter order must stay in
            // step with this call.
            var result = new global::IO.Swagger.Model.TalvoTorWebModelsRecentRecentItemsModel(__Messages__, __Transactions__, __IncomingInvoices__, __OutgoingInvoices__, __Counters__);
            // Undoes the DepthStep from the start, so later sibling values are checked against the
            // depth they started at.
            reader.Depth--;
            return result;
        }
    }

  /// <summary>
  /// Formatter for a four-property model holding a string, an int and two DateTime values, written
  /// as a four-entry map.
  /// </summary>
  public sealed class TalvoTorWebModelsRecentRemoveItemInfoModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRecentRemoveItemInfoModel>
  {

        // CorrWmid
        static ReadOnlySpan<byte> GetSpan_CorrWmid() { return new byte[]{168, 67, 111, 114, 114, 87, 109, 105, 100}; }

        // InfoType
        static ReadOnlySpan<byte> GetSpan_InfoType() { return new byte[]{168, 73, 110, 102, 111, 84, 121, 112, 101}; }

        // Updated
        static ReadOnlySpan<byte> GetSpan_Updated() { return new byte[]{167, 85, 112, 100, 97, 116, 101, 100}; }

        // DateLast
        static ReadOnlySpan<byte> GetSpan_DateLast() { return new byte[]{168, 68, 97, 116, 101, 76, 97, 115, 116}; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRecentRemoveItemInfoModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null) 
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Four pairs follow in the order CorrWmid, InfoType, Updated, DateLast; the count must
            // change with any added or removed pair.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_CorrWmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrWmid, options);
            writer.WriteRaw(GetSpan_InfoType());
            // InfoType is an int written with the writer's own integer encoding rather than
            // through the resolver; Deserialize reads it back with ReadInt32.
            writer.Write(value.InfoType);
            writer.WriteRaw(GetSpan_Updated());
            // Both dates go through the resolver's DateTime formatter, so their wire form depends
            // on the resolver configured in options.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Updated, options);
            writer.WriteRaw(GetSpan_DateLast());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.DateLast, options);
        }

        /// <summary>
        /// Rebuilds the model from the map, accepting keys in any order. Unknown keys are skipped,
        /// and a repeated key keeps its last value.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsRecentRemoveItemInfoModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) 
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();

            // If a key is absent, the constructor receives these values: a null string, zero for
            // InfoType, and default(DateTime) for either date.
            var __CorrWmid__ = default(string);
            var __InfoType__ = default(int);
            var __Updated__ = default(global::System.DateTime);
            var __DateLast__ = default(global::System.DateTime);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;
                    // Three names share length eight: CorrWmid, InfoType and DateLast. Each fits
                    // in one GetKey chunk, so a single comparison both identifies and validates
                    // it.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7235434498697097027UL: // CorrWmid
                            __CorrWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            break;
                            case 7309475598775512649UL: // InfoType
                            // ReadInt32 expects an integer token that fits in 32 bits.
                            __InfoType__ = reader.ReadInt32();
                            break;
                            case 8391157511468900676UL: // DateLast
                            __DateLast__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                            break;
                        }

                        break;
                    // Updated is the only seven-byte key, so one GetKey comparison both selects
                    // and confirms it.
                    case 7: // Updated
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28259048195649621UL) goto FAIL;

                    __Updated__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                    break;
                }
            }

            // Constructor arguments are positional and must follow the parameter order of the
            // model.
            var result = new global::IO.Swagger.Model.TalvoTorWebModelsRecentRemoveItemInfoModel(__CorrWmid__, __InfoType__, __Updated__, __DateLast__);
            reader.Depth--;
            return result;
        }
    }

    /// <summary>
    /// Formatter for a model of three numbers. No resolver is used in either direction, because the
    /// long and int values are written and read directly.
    /// </summary>
    public sealed class TalvoTorWebModelsRecentViewedItemFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRecentViewedItem>
    {

        // Stamp
        static ReadOnlySpan<byte> GetSpan_Stamp() { return new byte[]{165, 83, 116, 97, 109, 112}; }

        // SystemId
        static ReadOnlySpan<byte> GetSpan_SystemId() { return new byte[]{168, 83, 121, 115, 116, 101, 109, 73, 100}; }

        // Type
        static ReadOnlySpan<byte> GetSpan_Type() { return new byte[]{164, 84, 121, 112, 101}; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRecentViewedItem value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Stamp is written as a long, and SystemId and Type as ints, matching the ReadInt64
            // and ReadInt32 calls in Deserialize.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Stamp());
            writer.Write(value.Stamp);
            writer.WriteRaw(GetSpan_SystemId());
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_Type());
            writer.Write(value.Type);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsRecentViewedItem Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This method has no formatterResolver local, since every value is a primitive read
            // straight from the reader.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();

            // A missing key leaves its field at zero in the constructed model.
            var __Stamp__ = default(long);
            var __SystemId__ = default(int);
            var __Type__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The three keys have distinct lengths of five, eight and four bytes. The length
                // alone picks the only candidate, and one GetKey comparison confirms it.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 482871440467UL) goto FAIL;

                    __Stamp__ = reader.ReadInt64();
                    break;
                    case 8:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226427359605520723UL) goto FAIL;

                    __SystemId__ = reader.ReadInt32();
                    break;
                    case 4:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701869908UL) goto FAIL;

                    __Type__ = reader.ReadInt32();
                    break;
                }
            }

            // Arguments follow the constructor's positional order: Stamp, SystemId, Type.
            var result = new global::IO.Swagger.Model.TalvoTorWebModelsRecentViewedItem(__Stamp__, __SystemId__, __Type__);
            reader.Depth--;
            return result;
        }
    }

    /// <summary>
    /// Formatter for a six-property model combining a boolean, two Guids, two strings and an int.
    /// </summary>
    public sealed class TalvoTorWebModelsRegistrationInitiateResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationInitiateResult>
    {

        // CaptchaRequired
        static ReadOnlySpan<byte> GetSpan_CaptchaRequired() { return new byte[]{175, 67, 97, 112, 116, 99, 104, 97, 82, 101, 113, 117, 105, 114, 101, 100}; }

        // CaptchaConfirmationId
        static ReadOnlySpan<byte> GetSpan_CaptchaConfirmationId() { return new byte[]{181, 67, 97, 112, 116, 99, 104, 97, 67, 111, 110, 102, 105, 114, 109, 97, 116, 105, 111, 110, 73, 100}; }

        // Base64Image
        static ReadOnlySpan<byte> GetSpan_Base64Image() { return new byte[]{171, 66, 97, 115, 101, 54, 52, 73, 109, 97, 103, 101}; }

        // AnswerLength
        static ReadOnlySpan<byte> GetSpan_AnswerLength() { return new byte[]{172, 65, 110, 115, 119, 101, 114, 76, 101, 110, 103, 116, 104}; }

        // OperationId
        static ReadOnlySpan<byte> GetSpan_OperationId() { return new byte[]{171, 79, 112, 101, 114, 97, 116, 105, 111, 110, 73, 100}; }

        // Challenge
        static ReadOnlySpan<byte> GetSpan_Challenge() { return new byte[]{169, 67, 104, 97, 108, 108, 101, 110, 103, 101}; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRegistrationInitiateResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(6);
            writer.WriteRaw(GetSpan_CaptchaRequired());
            // The boolean and AnswerLength are written as direct tokens; the Guid and string
            // values use resolver formatters.
            writer.Write(value.CaptchaRequired);
            writer.WriteRaw(GetSpan_CaptchaConfirmationId());
            // Guids go through the resolver's Guid formatter, so their wire form depends on the
            // configured resolver.
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.CaptchaConfirmationId, options);
            writer.WriteRaw(GetSpan_Base64Image());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Base64Image, options);
            writer.WriteRaw(GetSpan_AnswerLength());
            writer.Write(value.AnswerLength);
            writer.WriteRaw(GetSpan_OperationId());
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_Challenge());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
        }

        /// <summary>
        /// Rebuilds the model from the map, tolerating any key order, skipping unknown keys, and
        /// keeping the last value of a repeated key.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsRegistrationInitiateResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();

            // Absent keys yield false, Guid.Empty, null strings and zero for AnswerLength.
            var __CaptchaRequired__ = default(bool);
            var __CaptchaConfirmationId__ = default(global::System.Guid);
            var __Base64Image__ = default(string);
            var __AnswerLength__ = default(int);
            var __OperationId__ = default(global::System.Guid);
            var __Challenge__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;
                    // Keys with a unique length above eight bytes, such as this fifteen-byte one,
                    // are checked with a full byte comparison against the stored span minus its
                    // prefix byte, instead of GetKey chunks.
                    case 15:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CaptchaRequired().Slice(1))) goto FAIL;

                    __CaptchaRequired__ = reader.ReadBoolean();
                    break;
                    case 21:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CaptchaConfirmationId().Slice(1))) goto FAIL;

                    __CaptchaConfirmationId__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                    break;
                    // Base64Image and OperationId are both eleven bytes. The first GetKey consumes
                    // eight bytes and separates them, and the second checks the remaining three.
                    case 11:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7874882831668961602UL: 
                                // A key whose first eight bytes match but whose last three differ
                                // still falls to FAIL and is skipped.
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6645601UL) goto FAIL;

                            __Base64Image__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            break;
                            case 8028075772644520015UL: 
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6572398UL) goto FAIL;

                            __OperationId__ = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                            break;
                        }

                        break;
                    case 9:
                        // Challenge is the only nine-byte key, so a byte comparison is enough to
                        // confirm it.
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Challenge().Slice(1))) goto FAIL;

                    __Challenge__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                    break;
                    // AnswerLength is the only twelve-byte key here; a mismatch means the value is
                    // skipped.
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AnswerLength().Slice(1))) goto FAIL;

                    __AnswerLength__ = reader.ReadInt32();
                    break;
                }
            }

            // Positional arguments must stay aligned with the constructor's parameter order.
            var result = new global::IO.Swagger.Model.TalvoTorWebModelsRegistrationInitiateResult(__CaptchaRequired__, __CaptchaConfirmationId__, __Base64Image__, __AnswerLength__, __OperationId__, __Challenge__);
            reader.Depth--;
            return result;
        }
    }

    /// <summary>
    /// Formatter for a model holding a nested vendor-check model and an answer string.
    /// </summary>
    public sealed class TalvoTorWebModelsRegistrationRegistrationConfirmModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmModel>
    {

        // VendorCheck
        static ReadOnlySpan<byte> GetSpan_VendorCheck() { return new byte[]{171, 86, 101, 110, 100, 111, 114, 67, 104, 101, 99, 107}; }

        // Answer
        static ReadOnlySpan<byte> GetSpan_Answer() { return new byte[]{166, 65, 110, 115, 119, 101, 114}; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_VendorCheck());
            // The nested model is written by whatever formatter the resolver provides for its
            // type, as the value of the VendorCheck entry.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Serialize(ref writer, value.VendorCheck, options);
            writer.WriteRaw(GetSpan_Answer());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Answer, options);
        }

        /// <summary>
        /// Rebuilds the model. A missing VendorCheck or Answer stays null, and unrecognised keys
        /// are skipped.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __VendorCheck__ = default(global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel);
            var __Answer__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_VendorCheck().Slice(1))) goto FAIL;

                    // The nested value is read entirely by its own formatter, which leaves the
                    // reader positioned at the next key.
                    __VendorCheck__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Deserialize(ref reader, options);
                    break;
                    case 6:
                        // Answer is six bytes, so it fits in one GetKey chunk and a single
                        // comparison validates it.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 125780121316929UL) goto FAIL;

                    __Answer__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                    break;
                }
            }

            var result = new global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmModel(__VendorCheck__, __Answer__);
            reader.Depth--;
            return result;
        }
    }

    /// <summary>
    /// Formatter for a model with a boolean flag, a list of user models and a list of strings.
    /// </summary>
    public sealed class TalvoTorWebModelsRegistrationRegistrationConfirmResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmResult>
    {

        // CanRegister
        static ReadOnlySpan<byte> GetSpan_CanRegister() { return new byte[]{171, 67, 97, 110, 82, 101, 103, 105, 115, 116, 101, 114}; }

        // Users
        static ReadOnlySpan<byte> GetSpan_Users() { return new byte[]{165, 85, 115, 101, 114, 115}; }

        // Agreements
        static ReadOnlySpan<byte> GetSpan_Agreements() { return new byte[]{170, 65, 103, 114, 101, 101, 109, 101, 110, 116, 115}; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_CanRegister());
            // CanRegister is written as a boolean token and read back with ReadBoolean.
            writer.Write(value.CanRegister);
            writer.WriteRaw(GetSpan_Users());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser>>().Serialize(ref writer, value.Users, options);
            writer.WriteRaw(GetSpan_Agreements());
            // Agreements is encoded by the resolver's formatter for a list of strings.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.Agreements, options);
        }

        /// <summary>
        /// Rebuilds the model. Absent keys give false and null lists, unknown keys are skipped, and
        /// repeated keys keep their last value.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();

            var __CanRegister__ = default(bool);
            var __Users__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser>);
            var __Agreements__ = default(global::System.Collections.Generic.List<string>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;
                    // CanRegister is the only eleven-byte key in this model, so a full byte
                    // comparison confirms it.
                    case 11:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CanRegister().Slice(1))) goto FAIL;

                    __CanRegister__ = reader.ReadBoolean();
                    break;
                    // Users is the only five-byte key, and one GetKey chunk covers all of it.
                    case 5:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495840490325UL) goto FAIL;

                    __Users__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser>>().Deserialize(ref reader, options);
                    break;
                    // Agreements is the only ten-byte key; any other ten-byte key fails the
                    // comparison and is skipped.
                    case 10:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Agreements().Slice(1))) goto FAIL;

                    __Agreements__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                    break;
                }
            }

            var result = new global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmResult(__CanRegister__, __Users__, __Agreements__);
            // Restores the depth raised by DepthStep once the model is constructed.
            reader.Depth--;
            return result;
        }
    }

}
#pragma warning restore 168, 219, 414
