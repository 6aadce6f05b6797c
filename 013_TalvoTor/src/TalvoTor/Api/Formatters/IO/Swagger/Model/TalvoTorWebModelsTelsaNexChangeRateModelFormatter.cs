/*
 * Converts the change-rate model to and from a three-entry MessagePack map holding two decimals
 * and an int. The decimals pass through the resolver's decimal formatter, while the int is written
 * and read directly. On read, each key length has only one candidate field. A packed compare
 * confirms the four- and eight-byte keys and a byte-wise compare confirms the twelve-byte key.
 * Unmatched keys are skipped and missing ones stay zero.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
	using System;
	using System.Buffers;
	using MessagePack;

	public sealed class TalvoTorWebModelsTelsaNexChangeRateModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexChangeRateModel>
	{

		private static global::System.ReadOnlySpan<byte> GetSpan_Rate() => new byte[] { 164, 82, 97, 116, 101 };

		private static global::System.ReadOnlySpan<byte> GetSpan_RateType() => new byte[] { 168, 82, 97, 116, 101, 84, 121, 112, 101 };

		private static global::System.ReadOnlySpan<byte> GetSpan_NewBuyAmount() => new byte[] { 172, 78, 101, 119, 66, 117, 121, 65, 109, 111, 117, 110, 116 };

		public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexChangeRateModel value, global::MessagePack.MessagePackSerializerOptions options) {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

			var formatterResolver = options.Resolver;
			writer.WriteMapHeader(3);
			writer.WriteRaw(GetSpan_Rate());
			// Rate and NewBuyAmount both use the decimal formatter, looked up from the resolver at
			// each use.
			formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Rate, options);
			writer.WriteRaw(GetSpan_RateType());
			writer.Write(value.RateType);
			writer.WriteRaw(GetSpan_NewBuyAmount());
			formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.NewBuyAmount, options);
		}

		public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexChangeRateModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
			if (reader.TryReadNil())
			{
				return null;
			}

			options.Security.DepthStep(ref reader);
			var formatterResolver = options.Resolver;
			var length = reader.ReadMapHeader();
			var __Rate__ = default(decimal);
			var __RateType__ = default(int);
			var __NewBuyAmount__ = default(decimal);

			for (int i = 0; i < length; i++)
			{
				var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
				switch (stringKey.Length)
				{
				default:
				FAIL:
			             reader.Skip();
			             break;
			case 4:
					// A four-byte key fits whole in the packed value, so this one comparison fully
					// confirms it.
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1702125906UL) goto FAIL;

					__Rate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				case 8:
					// RateType is the only eight-byte key here, so a single packed compare
					// suffices.
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7309475598608654674UL) goto FAIL;

					__RateType__ = reader.ReadInt32();
					goto NEXT_LOOP;
				case 12:
					// Twelve bytes exceed the eight that one packed value holds, so the check
					// falls back to SequenceEqual over the span without its header.
					if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_NewBuyAmount().Slice(1))) goto FAIL;

					__NewBuyAmount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				}

				NEXT_LOOP:
				continue;
			}


			// The arguments Rate, RateType, NewBuyAmount must stay in the model constructor's
			// parameter order. Rate and NewBuyAmount share a type, so swapping them would still
			// compile.
			var __result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexChangeRateModel(__Rate__, __RateType__, __NewBuyAmount__);
			reader.Depth--;
			return __result;
		}
	}

}
