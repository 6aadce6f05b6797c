/*
 * Converts the viewers view model to and from a two-entry MessagePack map holding an int total and
 * a list of date-seen entries. The list is formatted by whatever the options' resolver returns for
 * that list type. Deserialize accepts keys in any order and skips unknown ones. An absent key
 * leaves zero or a null list before the constructor runs.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
	using System;
	using System.Buffers;
	using MessagePack;
	using System.Collections.Generic;

	public sealed class TalvoTorWebModelsCaldeTorViewersViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorViewersViewModel>
	{

		private static global::System.ReadOnlySpan<byte> GetSpan_Total() => new byte[] { 165, 84, 111, 116, 97, 108 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Items() => new byte[] { 165, 73, 116, 101, 109, 115 };

		public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorViewersViewModel value, global::MessagePack.MessagePackSerializerOptions options) {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

			var formatterResolver = options.Resolver;
			// The count must match the two pairs written below.
			writer.WriteMapHeader(2);
			writer.WriteRaw(GetSpan_Total());
			writer.Write(value.Total);
			writer.WriteRaw(GetSpan_Items());
			formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserDateSeenViewModel>>().Serialize(ref writer, value.Items, options);
		}

		public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorViewersViewModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
			if (reader.TryReadNil())
			{
				return null;
			}

			options.Security.DepthStep(ref reader);
			var formatterResolver = options.Resolver;
			var length = reader.ReadMapHeader();
			var __Total__ = default(int);
			var __Items__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserDateSeenViewModel>);
			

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
					// Both keys are five bytes long, so the packed GetKey value covers each key
					// whole. One switch on it picks the field with no byte-wise check.
					switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
				{
				case 465491488596UL:
						// ReadInt32 throws if the value is not an integer that fits in an int.
						__Total__ = reader.ReadInt32();
						goto NEXT_LOOP;
				case 495756604489UL:
						__Items__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserDateSeenViewModel>>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				}
				goto FAIL;
				}

				NEXT_LOOP:
				continue;
			}


			var __result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorViewersViewModel(__Total__, __Items__);
			// This decrement pairs with DepthStep above, so the caller sees the same depth it
			// started with.
			reader.Depth--;
			return __result;
		}
	}

}
