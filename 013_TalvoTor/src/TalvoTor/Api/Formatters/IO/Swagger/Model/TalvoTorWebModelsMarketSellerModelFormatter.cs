/*
 * Converts the seller model to and from a MessagePack map keyed by property name, with fourteen
 * string fields and one nested statistics object. Serialize writes a fixed 15-entry map in a set
 * order, emitting each key from a precomputed byte span and each value through the formatter that
 * the resolver in the options supplies. Deserialize accepts the entries in any order, matching
 * each key first by byte length and then by content and skipping keys it does not know. It builds
 * the model through its constructor only after the whole map is read. Both directions share the
 * key spans: they are written whole on output and compared without their first byte on input.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    
    
    /// <summary>
    /// Registered as the MessagePack formatter for the seller model, and stateless: every call gets
    /// its writer or reader, options and resolver as arguments, so one instance can serve any
    /// number of calls.
    /// </summary>
    public sealed class TalvoTorWebModelsMarketSellerModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerModel>
    {
        
        // Name
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }

        // LongName
        private static System.ReadOnlySpan<byte> GetSpan_LongName() { return new byte[] { 168, 76, 111, 110, 103, 78, 97, 109, 101 }; }

        // Address
        private static System.ReadOnlySpan<byte> GetSpan_Address() { return new byte[] { 167, 65, 100, 100, 114, 101, 115, 115 }; }

        // Url
        private static System.ReadOnlySpan<byte> GetSpan_Url() { return new byte[] { 163, 85, 114, 108 }; }

        // Phone
        private static System.ReadOnlySpan<byte> GetSpan_Phone() { return new byte[] { 165, 80, 104, 111, 110, 101 }; }

        // Skype
        private static System.ReadOnlySpan<byte> GetSpan_Skype() { return new byte[] { 165, 83, 107, 121, 112, 101 }; }

        // Whatsapp
        private static System.ReadOnlySpan<byte> GetSpan_Whatsapp() { return new byte[] { 168, 87, 104, 97, 116, 115, 97, 112, 112 }; }

        // Facebook
        private static System.ReadOnlySpan<byte> GetSpan_Facebook() { return new byte[] { 168, 70, 97, 99, 101, 98, 111, 111, 107 }; }

        // Vkontakte
        private static System.ReadOnlySpan<byte> GetSpan_Vkontakte() { return new byte[] { 169, 86, 107, 111, 110, 116, 97, 107, 116, 101 }; }

        // Telegram
        private static System.ReadOnlySpan<byte> GetSpan_Telegram() { return new byte[] { 168, 84, 101, 108, 101, 103, 114, 97, 109 }; }

        // Email
        private static System.ReadOnlySpan<byte> GetSpan_Email() { return new byte[] { 165, 69, 109, 97, 105, 108 }; }

        // Wmid
        private static System.ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[] { 164, 87, 109, 105, 100 }; }

        // DateRegistration
        private static System.ReadOnlySpan<byte> GetSpan_DateRegistration() { return new byte[] { 176, 68, 97, 116, 101, 82, 101, 103, 105, 115, 116, 114, 97, 116, 105, 111, 110 }; }

        // Dealer
        private static System.ReadOnlySpan<byte> GetSpan_Dealer() { return new byte[] { 166, 68, 101, 97, 108, 101, 114 }; }

        // Statistics
        private static System.ReadOnlySpan<byte> GetSpan_Statistics() { return new byte[] { 170, 83, 116, 97, 116, 105, 115, 116, 105, 99, 115 }; }

        /// <summary>
        /// Emits the map header, then alternates a raw key span with its value in a fixed order, so
        /// the output is always these fifteen pairs in the same order.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes a single Nil token, which Deserialize turns back into null
            // without reading a map.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            // The resolver is read from the options once and reused for every field;
            // GetFormatterWithVerify throws if it has no formatter for the requested type.
            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below: 14 strings plus
            // Statistics makes 15. If a field is added or removed without changing this number, a
            // reader will take the wrong number of entries and lose its place in the stream.
            writer.WriteMapHeader(15);
            // WriteRaw copies the span's bytes verbatim with no encoding step, so each span must
            // already hold a complete encoded key, prefix byte included.
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_LongName());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.LongName, options);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_Phone());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Phone, options);
            writer.WriteRaw(GetSpan_Skype());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Skype, options);
            writer.WriteRaw(GetSpan_Whatsapp());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Whatsapp, options);
            writer.WriteRaw(GetSpan_Facebook());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Facebook, options);
            writer.WriteRaw(GetSpan_Vkontakte());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Vkontakte, options);
            writer.WriteRaw(GetSpan_Telegram());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Telegram, options);
            writer.WriteRaw(GetSpan_Email());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Email, options);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
            writer.WriteRaw(GetSpan_DateRegistration());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DateRegistration, options);
            writer.WriteRaw(GetSpan_Dealer());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Dealer, options);
            writer.WriteRaw(GetSpan_Statistics());
            // Statistics is the only field that is not a string. Its value is nested as a whole
            // object inside this map by whatever formatter the resolver returns for the statistics
            // model type.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerStatisticsModel>().Serialize(ref writer, value.Statistics, options);
        }

        /// <summary>
        /// Reads a map of any length and key order, keeps the last value seen for each known key,
        /// and only then constructs the model.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil is checked before DepthStep, so a null model returns without changing the
            // reader's depth.
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once it exceeds the limit in
            // the security options; the Depth-- before the return undoes it, so the two must stay
            // paired.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The loop count comes from the input rather than the 15 written by Serialize, so a
            // map with fewer entries leaves defaults and one with extra entries has them skipped.
            var length = reader.ReadMapHeader();
            // Each field starts at its default, so a key missing from the input leaves that string
            // null and Statistics null in the constructed model.
            var __Name__ = default(string);
            var __LongName__ = default(string);
            var __Address__ = default(string);
            var __Url__ = default(string);
            var __Phone__ = default(string);
            var __Skype__ = default(string);
            var __Whatsapp__ = default(string);
            var __Facebook__ = default(string);
            var __Vkontakte__ = default(string);
            var __Telegram__ = default(string);
            var __Email__ = default(string);
            var __Wmid__ = default(string);
            var __DateRegistration__ = default(string);
            var __Dealer__ = default(string);
            var __Statistics__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerStatisticsModel);

            // Every iteration consumes exactly one key and one value, either through a formatter
            // or through Skip. That keeps the reader positioned on the next key.
            for (int i = 0; i < length; i++)
            {
                // The returned span holds only the key's bytes, without the prefix byte that the
                // GetSpan arrays carry.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Switching on length first narrows the candidates cheaply; a 4-byte key, for
                // example, can only be Wmid or Name, and a 2-byte key matches nothing.
                switch (stringKey.Length)
                {
                    // Unmatched lengths and keys that fail a comparison both land here. The key
                    // has already been read, so Skip discards just its value; any 3-byte key other
                    // than the one stored as Url takes this path.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 3:
                        // For keys of three to eight bytes, GetKey turns the key bytes into an
                        // integer that is compared with a fixed constant. If a key appears twice,
                        // the later value overwrites the earlier.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157uL) { goto FAIL; }

                        __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        // Length 4 has two candidates, so the integer is switched on, and anything
                        // else falls through to FAIL.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1684630871uL:
                                __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701667150uL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    // Phone, Skype and Email all have five bytes and are told apart only by their
                    // integer value.
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 435644491856uL:
                                __Phone__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 435678702419uL:
                                __Skype__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 465624460613uL:
                                __Email__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 125779935585604uL) { goto FAIL; }

                        __Dealer__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32496501869798465uL) { goto FAIL; }

                        __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // Four keys share length 8, so a key's length alone says nothing here until
                    // its integer is matched.
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7308604759662817100uL:
                                __LongName__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7741528752871661894uL:
                                __Facebook__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7881706611283879252uL:
                                __Telegram__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8102082878141196375uL:
                                __Whatsapp__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default:
                                goto FAIL;
                        }

                    case 9:
                        // Keys longer than eight bytes are compared byte by byte against the key
                        // span with its first (prefix) byte sliced off, so only the key text is
                        // compared.
                        if (!((System.ReadOnlySpan<byte>)stringKey).SequenceEqual(GetSpan_Vkontakte().Slice(1))) { goto FAIL; }

                        __Vkontakte__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 10:
                        if (!((System.ReadOnlySpan<byte>)stringKey).SequenceEqual(GetSpan_Statistics().Slice(1))) { goto FAIL; }

                        __Statistics__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerStatisticsModel>().Deserialize(ref reader, options);
                        continue;
                    // No member has a key of 11 to 15 bytes, so these lengths skip the value
                    // exactly as the default case does.
                    case 11: goto FAIL;
                    case 12: goto FAIL;
                    case 13: goto FAIL;
                    case 14: goto FAIL;
                    case 15: goto FAIL;
                    // DateRegistration is the only 16-byte key; it is read as a plain string like
                    // the other text fields.
                    case 16:
                        if (!((System.ReadOnlySpan<byte>)stringKey).SequenceEqual(GetSpan_DateRegistration().Slice(1))) { goto FAIL; }

                        __DateRegistration__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }

            }

            // The constructor takes the values by position in this order. With fourteen string
            // arguments, a reordering would still compile but would put values into the wrong
            // properties.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketSellerModel(__Name__, __LongName__, __Address__, __Url__, __Phone__, __Skype__, __Whatsapp__, __Facebook__, __Vkontakte__, __Telegram__, __Email__, __Wmid__, __DateRegistration__, __Dealer__, __Statistics__);
            // Balances the DepthStep above, so sibling objects read after this one are counted at
            // the same depth.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
