/*
 * Converts the buy counter query model, whose only field is an int, to and from a one-entry
 * MessagePack map. Deserialize skips unknown keys and yields zero when the key is absent.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
	using System;
	using System.Buffers;
	using MessagePack;

	public sealed class TalvoTorWebModelsTelsaNexBuyCounterQueryModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexBuyCounterQueryModel>
	{

		private static global::System.ReadOnlySpan<byte> GetSpan_DestStamp() => new byte[] { 169, 68, 101, 115, 116, 83, 116, 97, 109, 112 };

		public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexBuyCounterQueryModel value, global::MessagePack.MessagePackSerializerOptions options) {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

			// No resolver is fetched here or in Deserialize, because the single int is written and
			// read directly.
			writer.WriteMapHeader(1);
			writer.WriteRaw(GetSpan_DestStamp());
			writer.Write(value.DestStamp);
		}

		public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexBuyCounterQueryModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
			if (reader.TryReadNil())
			{
				return null;
			}

			options.Security.DepthStep(ref reader);
			var length = reader.ReadMapHeader();
			var __DestStamp__ = default(int);
			

			for (int i = 0; i < length; i++)
			{
				var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
				switch (stringKey.Length)
				{
				default:
				FAIL:
			             reader.Skip();
			             break;
			case 9:
					// The nine-byte key is compared byte by byte with the span after its header
					// byte. Any other nine-byte key is skipped and leaves the default zero.
					if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_DestStamp().Slice(1))) goto FAIL;

					__DestStamp__ = reader.ReadInt32();
					goto NEXT_LOOP;
				}

				NEXT_LOOP:
				continue;
			}


			// The constructor receives zero when the key was absent or never matched.
			var __result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexBuyCounterQueryModel(__DestStamp__);
			reader.Depth--;
			return __result;
		}
	}

}
