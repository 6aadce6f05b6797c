/*
 * Converts the reserve model, whose four fields are all numeric, to and from a MessagePack map
 * keyed by property name. Serialize writes nil for a null model or a 4-entry map. The three int
 * fields go straight to the writer, and Price goes through the resolver's decimal formatter.
 * Deserialize reads the keys in any order, skips unknown ones, and builds the model from the
 * collected values, which stay at 0 when their key is absent.
 */
using System;
using MessagePack;



namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMegasellerReserveModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveModel>
    {
        // Id
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        // CampaignId
        private static global::System.ReadOnlySpan<byte> GetSpan_CampaignId() => new byte[] { 170, 67, 97, 109, 112, 97, 105, 103, 110, 73, 100 };
        // ProductId
        private static global::System.ReadOnlySpan<byte> GetSpan_ProductId() => new byte[] { 169, 80, 114, 111, 100, 117, 99, 116, 73, 100 };
        // Price
        private static global::System.ReadOnlySpan<byte> GetSpan_Price() => new byte[] { 165, 80, 114, 105, 99, 101 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Must match the four key/value pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_CampaignId());
            writer.Write(value.CampaignId);
            writer.WriteRaw(GetSpan_ProductId());
            // ProductId is an int here and is written like Id, unlike the coupon model, where
            // ProductId is a string.
            writer.Write(value.ProductId);
            writer.WriteRaw(GetSpan_Price());
            // The writer has no decimal overload, so Price goes through the resolver's formatter,
            // both here and when reading.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Price, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the security limit. Depth-- before the return
            // restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
			var __Id__ = default(int);
			var __CampaignId__ = default(int);
			var __ProductId__ = default(int);
			var __Price__ = default(decimal);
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
			            // The two-byte and five-byte keys fit in one GetKey chunk, so a single
			            // comparison checks each of them fully.
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;
			            __Id__ = reader.ReadInt32();
			            continue;
			        case 10:
			            // The 10-byte and 9-byte keys are each the only key of their length and
			            // are compared in full against the span without its header byte.
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_CampaignId().Slice(1))) goto FAIL;
			            // ReadInt32 requires a MessagePack integer that fits in Int32 and throws
			            // for anything else.
			            __CampaignId__ = reader.ReadInt32();
			            continue;
			        case 9:
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ProductId().Slice(1))) goto FAIL;
			            __ProductId__ = reader.ReadInt32();
			            continue;
			        case 5:
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435459551824UL) goto FAIL;
			            __Price__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
			            continue;
			    }
			}
			
			// Values are passed by position to a constructor whose first three parameters are all
			// int, so swapping them would still compile.
			var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMegasellerReserveModel(__Id__, __CampaignId__, __ProductId__, __Price__);
			reader.Depth--;
			return ____result;
        }
    }
}
