/*
 * Converts the coupon model to and from a MessagePack map keyed by property-name strings.
 * Serialize writes nil for a null model. Otherwise it writes a 15-entry map: each key comes from a
 * pre-encoded byte span, and each value goes either straight to the writer or through a formatter
 * taken from options.Resolver. Deserialize accepts the keys in any order. It dispatches first on
 * key length and then on the key bytes, collects the values in locals that start at their
 * defaults, and passes them all to the model's constructor at the end. Values under unrecognised
 * keys are skipped, so extra fields in the input do no harm.
 */
using System;
using MessagePack;



namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Keeps no instance state. The GetSpan helpers below serve twice: Serialize writes them as raw
    /// keys, and Deserialize, minus their first byte, uses some of them as the reference text for
    /// full key comparisons.
    /// </summary>
    public sealed class TalvoTorWebModelsMegasellerCouponModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel>
    {
        // PriceCurrency
        private static global::System.ReadOnlySpan<byte> GetSpan_PriceCurrency() => new byte[] { 173, 80, 114, 105, 99, 101, 67, 117, 114, 114, 101, 110, 99, 121 };
        // Promocode
        private static global::System.ReadOnlySpan<byte> GetSpan_Promocode() => new byte[] { 169, 80, 114, 111, 109, 111, 99, 111, 100, 101 };
        // Id
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        // CampaignId
        private static global::System.ReadOnlySpan<byte> GetSpan_CampaignId() => new byte[] { 170, 67, 97, 109, 112, 97, 105, 103, 110, 73, 100 };
        // CreatedAt
        private static global::System.ReadOnlySpan<byte> GetSpan_CreatedAt() => new byte[] { 169, 67, 114, 101, 97, 116, 101, 100, 65, 116 };
        // Activated
        private static global::System.ReadOnlySpan<byte> GetSpan_Activated() => new byte[] { 169, 65, 99, 116, 105, 118, 97, 116, 101, 100 };
        // ActivationDate
        private static global::System.ReadOnlySpan<byte> GetSpan_ActivationDate() => new byte[] { 174, 65, 99, 116, 105, 118, 97, 116, 105, 111, 110, 68, 97, 116, 101 };
        // Type
        private static global::System.ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };
        // ReservedAt
        private static global::System.ReadOnlySpan<byte> GetSpan_ReservedAt() => new byte[] { 170, 82, 101, 115, 101, 114, 118, 101, 100, 65, 116 };
        // ExpirationDate
        private static global::System.ReadOnlySpan<byte> GetSpan_ExpirationDate() => new byte[] { 174, 69, 120, 112, 105, 114, 97, 116, 105, 111, 110, 68, 97, 116, 101 };
        // ProductId
        private static global::System.ReadOnlySpan<byte> GetSpan_ProductId() => new byte[] { 169, 80, 114, 111, 100, 117, 99, 116, 73, 100 };
        // Price
        private static global::System.ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };
        // Encoded
        private static global::System.ReadOnlySpan<byte> GetSpan_Encoded() => new byte[] { 167, 69, 110, 99, 111, 100, 101, 100 };
        // RedirectUrl
        private static global::System.ReadOnlySpan<byte> GetSpan_RedirectUrl() => new byte[] { 171, 82, 101, 100, 105, 114, 101, 99, 116, 85, 114, 108 };
        // Campaign
        private static global::System.ReadOnlySpan<byte> GetSpan_Campaign() => new byte[] { 168, 67, 97, 109, 112, 97, 105, 103, 110 };

        /// <summary>
        /// The output order follows the statement order here, but nothing on the reading side
        /// depends on it, because Deserialize matches keys by content rather than position.
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes a single nil, which Deserialize turns back into null through
            // TryReadNil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The resolver handles the strings, dates, nullable dates, the decimal and the nested
            // campaign. Id, CampaignId and Activated go straight to writer.Write.
            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the number of key/value pairs written below. Adding or removing
            // a property without updating this 15 leaves the map header out of step with its
            // contents, and readers misinterpret what follows.
            writer.WriteMapHeader(15);
            // WriteRaw copies the span unchanged, so each key span already carries its string
            // header byte in front of the key text.
            writer.WriteRaw(GetSpan_PriceCurrency());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PriceCurrency, options);
            writer.WriteRaw(GetSpan_Promocode());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Promocode, options);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_CampaignId());
            writer.Write(value.CampaignId);
            writer.WriteRaw(GetSpan_CreatedAt());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.CreatedAt, options);
            writer.WriteRaw(GetSpan_Activated());
            writer.Write(value.Activated);
            writer.WriteRaw(GetSpan_ActivationDate());
            // ActivationDate and ExpirationDate are nullable and go through the nullable DateTime
            // formatter, unlike CreatedAt and ReservedAt, which use the plain DateTime formatter.
            formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Serialize(ref writer, value.ActivationDate, options);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_ReservedAt());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.ReservedAt, options);
            writer.WriteRaw(GetSpan_ExpirationDate());
            formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Serialize(ref writer, value.ExpirationDate, options);
            writer.WriteRaw(GetSpan_ProductId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ProductId, options);
            writer.WriteRaw(GetSpan_Price());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
            writer.WriteRaw(GetSpan_Encoded());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Encoded, options);
            writer.WriteRaw(GetSpan_RedirectUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.RedirectUrl, options);
            writer.WriteRaw(GetSpan_Campaign());
            // The nested campaign is written by whatever formatter the resolver returns for that
            // model type. GetFormatterWithVerify throws if the resolver has none.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel>().Serialize(ref writer, value.Campaign, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil where the map should be yields null and returns before the depth is raised.
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's nesting depth and checks it against the limit in
            // options.Security. The Depth-- just before the return undoes this on the normal path.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // Only a map is accepted here. The loop below reads exactly this many key/value pairs.
            var length = reader.ReadMapHeader();
			// Each local keeps its type default when its key is absent. For example, a map without
			// Activated gives false, and one without ActivationDate gives null.
			var __PriceCurrency__ = default(string);
			var __Promocode__ = default(string);
			var __Id__ = default(int);
			var __CampaignId__ = default(int);
			var __CreatedAt__ = default(global::System.DateTime);
			var __Activated__ = default(bool);
			var __ActivationDate__ = default(global::System.DateTime?);
			var __Type__ = default(string);
			var __ReservedAt__ = default(global::System.DateTime);
			var __ExpirationDate__ = default(global::System.DateTime?);
			var __ProductId__ = default(string);
			var __Price__ = default(decimal);
			var __Encoded__ = default(string);
			var __RedirectUrl__ = default(string);
			var __Campaign__ = default(global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel);
			// If a key appears twice, the later value overwrites the earlier one.
			for (int i = 0; i < length; i++)
			{
			    // The key comes back as raw bytes without its header, which is why the full
			    // comparisons below use Slice(1) on the stored spans.
			    var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
			    // Switching on length first narrows each key down to the few properties whose
			    // names have that length.
			    switch (stringKey.Length)
			    {
			        // Reached both for lengths no property has and, through goto FAIL, for any
			        // mismatch. The key has already been consumed, so Skip discards only its
			        // value, and the loop moves on to the next pair.
			        default:
			        FAIL:
			            reader.Skip();
			            continue;
			        case 13:
			            // Only one property has a 13-byte key, so a single full byte comparison
			            // settles it.
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PriceCurrency().Slice(1))) goto FAIL;
			            __PriceCurrency__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 9:
			            // GetKey turns the first eight bytes into a number and advances stringKey
			            // past them, leaving one byte to check. For example, CreatedAt matches the
			            // first case and then its remaining byte must be 't'.
			            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
			            {
			                case 4712002660661031491UL: // CreatedAt
			                    if(stringKey[0] != (byte)'t') goto FAIL;
			                    __CreatedAt__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
			                    continue;
			                case 7310575256332428097UL: // Activated
			                    if(stringKey[0] != (byte)'d') goto FAIL;
			                    __Activated__ = reader.ReadBoolean();
			                    continue;
			                case 5292964817914524240UL: // ProductId
			                    if(stringKey[0] != (byte)'d') goto FAIL;
			                    __ProductId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			                    continue;
			                case 7237112456436216400UL: // Promocode
			                    if(stringKey[0] != (byte)'e') goto FAIL;
			                    __Promocode__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			                    continue;
			                default: 
			                    goto FAIL;
			            }

			        case 2:
			            // A two-byte key fits inside one GetKey chunk, so this one comparison
			            // checks the whole key.
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;
			            __Id__ = reader.ReadInt32();
			            continue;
			        case 10:
			            // A ten-byte key splits into an eight-byte chunk, which picks the
			            // candidate, and a two-byte tail, which the second GetKey call checks.
			            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
			            {
			                case 7234318610140980562UL: // ReservedAt
			                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 29761UL) goto FAIL;
			                    __ReservedAt__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
			                    continue;
			                case 7955443133992231235UL: // CampaignId
			                    // This tail constant is the same one the length-2 case uses for
			                    // Id.
			                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;
			                    __CampaignId__ = reader.ReadInt32();
			                    continue;
			                default: 
			                    goto FAIL;
			            }

			        case 14:
			            // The two 14-byte candidates are told apart by their first eight bytes.
			            // Both then use the same tail constant.
			            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
			            {
			                case 7598805615304013893UL: // ExpirationDate
			                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 111550522486383UL) goto FAIL;
			                    __ExpirationDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Deserialize(ref reader, options);
			                    continue;
			                case 7598805632484139841UL: // ActivationDate
			                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 111550522486383UL) goto FAIL;
			                    __ActivationDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Deserialize(ref reader, options);
			                    continue;
			                default: 
			                    goto FAIL;
			            }

			        case 4:
			            // Four-, five- and seven-byte keys each fit in a single chunk, so one
			            // comparison per case checks the whole key.
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701869908UL) goto FAIL;
			            __Type__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 5:
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435459551824UL) goto FAIL;
			            __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
			            continue;
			        case 7:
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28258979710987845UL) goto FAIL;
			            __Encoded__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 11:
			            // Only one property has an 11-byte key, so a full byte comparison is used.
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_RedirectUrl().Slice(1))) goto FAIL;
			            __RedirectUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 8:
			            // Uses the same constant as CampaignId's first chunk, since that key
			            // begins with these same eight bytes. The length of 8 is what separates
			            // Campaign from CampaignId.
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7955443133992231235UL) goto FAIL;
			            __Campaign__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel>().Deserialize(ref reader, options);
			            continue;
			    }
			}
			
			// Values are passed to the constructor by position, so the argument order must match
			// its parameter list. Swapping two arguments of the same type, such as __Id__ and
			// __CampaignId__, would still compile.
			var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel(__PriceCurrency__, __Promocode__, __Id__, __CampaignId__, __CreatedAt__, __Activated__, __ActivationDate__, __Type__, __ReservedAt__, __ExpirationDate__, __ProductId__, __Price__, __Encoded__, __RedirectUrl__, __Campaign__);
			// Pairs with DepthStep above, restoring the depth before control returns to the
			// enclosing formatter.
			reader.Depth--;
			return ____result;
        }
    }
}
