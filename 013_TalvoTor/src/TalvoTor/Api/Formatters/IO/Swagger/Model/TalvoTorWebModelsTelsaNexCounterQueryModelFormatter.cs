/*
 * Converts a counter query model to and from a twelve-entry MessagePack map. Serialize writes the
 * fields in a fixed order. It sends the ints directly and passes the enum state, the DateTimes,
 * the string, the nullable int and the four decimals to formatters from the options' resolver.
 * Deserialize groups keys by length. Where several keys share a length it picks by the packed
 * first eight bytes, and for nine-byte keys it then checks the remaining byte. Values wait in
 * locals and reach the model through a constructor whose argument order differs from the write
 * order.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
	using System;
	using System.Buffers;
	using MessagePack;

	public sealed class TalvoTorWebModelsTelsaNexCounterQueryModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel>
	{

		/// <summary>
		/// Each span is a header byte plus the key name. On read, only NewQueryId is checked
		/// against its span; the other keys fit in packed constants.
		/// </summary>
		private static global::System.ReadOnlySpan<byte> GetSpan_State() => new byte[] { 165, 83, 116, 97, 116, 101 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Type() => new byte[] { 164, 84, 121, 112, 101 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Created() => new byte[] { 167, 67, 114, 101, 97, 116, 101, 100 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Drection() => new byte[] { 168, 68, 114, 101, 99, 116, 105, 111, 110 };

		private static global::System.ReadOnlySpan<byte> GetSpan_NewQueryId() => new byte[] { 170, 78, 101, 119, 81, 117, 101, 114, 121, 73, 100 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Src() => new byte[] { 163, 83, 114, 99 };

		private static global::System.ReadOnlySpan<byte> GetSpan_AmountIn() => new byte[] { 168, 65, 109, 111, 117, 110, 116, 73, 110 };

		private static global::System.ReadOnlySpan<byte> GetSpan_AmountOut() => new byte[] { 169, 65, 109, 111, 117, 110, 116, 79, 117, 116 };

		private static global::System.ReadOnlySpan<byte> GetSpan_InOutRate() => new byte[] { 169, 73, 110, 79, 117, 116, 82, 97, 116, 101 };

		private static global::System.ReadOnlySpan<byte> GetSpan_OutInRate() => new byte[] { 169, 79, 117, 116, 73, 110, 82, 97, 116, 101 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Updated() => new byte[] { 167, 85, 112, 100, 97, 116, 101, 100 };

		public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel value, global::MessagePack.MessagePackSerializerOptions options) {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

			var formatterResolver = options.Resolver;
			// Twelve pairs follow, and this count must stay equal to the number written.
			writer.WriteMapHeader(12);
			writer.WriteRaw(GetSpan_State());
			// State goes through the resolver's formatter for the enum type, so its encoding on
			// the wire depends on that formatter.
			formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel.StateEnum>().Serialize(ref writer, value.State, options);
			writer.WriteRaw(GetSpan_Type());
			// Type, Id and Src are ints written directly, with no resolver lookup.
			writer.Write(value.Type);
			writer.WriteRaw(GetSpan_Created());
			formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Created, options);
			writer.WriteRaw(GetSpan_Drection());
			formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Drection, options);
			writer.WriteRaw(GetSpan_NewQueryId());
			// NewQueryId is nullable, so its value may be nil.
			formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.NewQueryId, options);
			writer.WriteRaw(GetSpan_Id());
			writer.Write(value.Id);
			writer.WriteRaw(GetSpan_Src());
			writer.Write(value.Src);
			writer.WriteRaw(GetSpan_AmountIn());
			formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountIn, options);
			writer.WriteRaw(GetSpan_AmountOut());
			formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountOut, options);
			writer.WriteRaw(GetSpan_InOutRate());
			formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.InOutRate, options);
			writer.WriteRaw(GetSpan_OutInRate());
			formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.OutInRate, options);
			writer.WriteRaw(GetSpan_Updated());
			formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Updated, options);
		}

		public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
			if (reader.TryReadNil())
			{
				return null;
			}

			options.Security.DepthStep(ref reader);
			var formatterResolver = options.Resolver;
			var length = reader.ReadMapHeader();
			// Absent keys leave zero, null, the default enum value or default(DateTime) in the
			// model.
			var __State__ = default(global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel.StateEnum);
			var __Type__ = default(int);
			var __Created__ = default(global::System.DateTime);
			var __Drection__ = default(string);
			var __NewQueryId__ = default(int?);
			var __Id__ = default(int);
			var __Src__ = default(int);
			var __AmountIn__ = default(decimal);
			var __AmountOut__ = default(decimal);
			var __InOutRate__ = default(decimal);
			var __OutInRate__ = default(decimal);
			var __Updated__ = default(global::System.DateTime);
			

			for (int i = 0; i < length; i++)
			{
				var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
				switch (stringKey.Length)
				{
				default:
				FAIL:
			             reader.Skip();
			             break;
			case 5:
					// State is the only five-byte key and Type the only four-byte key, so one
					// packed compare settles each.
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435744240723UL) goto FAIL;

					__State__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel.StateEnum>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				case 4:
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701869908UL) goto FAIL;

					__Type__ = reader.ReadInt32();
					goto NEXT_LOOP;
				case 7:
					// Updated and Created share seven bytes and are told apart by their packed
					// values.
					switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
				{
				case 28259048195649621UL:
						__Updated__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				case 28259048195715651UL:
						__Created__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				}
				goto FAIL;
				case 8:
					// AmountIn and Drection share eight bytes and are told apart the same way.
					switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
				{
				case 7947011035237412161UL:
						__AmountIn__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				case 7957695015191671364UL:
						__Drection__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				}
				goto FAIL;
				case 10:
					// Ten bytes exceed the packing limit, so NewQueryId is matched with
					// SequenceEqual over its span without the header.
					if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_NewQueryId().Slice(1))) goto FAIL;

					__NewQueryId__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				case 2:
					// The two-byte Id key and the three-byte Src key also fit whole in one packed
					// value.
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;

					__Id__ = reader.ReadInt32();
					goto NEXT_LOOP;
				case 3:
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6517331UL) goto FAIL;

					__Src__ = reader.ReadInt32();
					goto NEXT_LOOP;
				case 9:
					// Three keys have nine bytes. GetKey packs the first eight and advances
					// stringKey past them, so after a match stringKey[0] is the ninth byte. That
					// byte must also agree before the value is read.
					switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
				{
				case 8386074614772823375UL:
						// A key whose first eight bytes match but whose last byte differs is
						// skipped, and the field keeps its default.
						if(stringKey[0] != 101) goto FAIL;

						__OutInRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				case 8386074641278398025UL:
						if(stringKey[0] != 101) goto FAIL;

						__InOutRate__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				case 8453103043363171649UL:
						if(stringKey[0] != 116) goto FAIL;

						__AmountOut__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				}
				goto FAIL;
				}

				NEXT_LOOP:
				continue;
			}


			// The arguments follow the constructor's parameter order, with Type first and State
			// fifth, not the order of the map. Swapping two locals of the same type, such as the
			// decimals, would still compile but would fill the wrong fields.
			var __result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel(__Type__, __Created__, __Drection__, __NewQueryId__, __State__, __Id__, __Src__, __AmountIn__, __AmountOut__, __InOutRate__, __OutInRate__, __Updated__);
			reader.Depth--;
			return __result;
		}
	}

}
