/*
 * Converts the purse-trust confirmation model, which carries a single string answer, to and from a
 * one-entry MessagePack map. The string goes through the resolver's string formatter in both
 * directions. Other keys are skipped on read, and a missing key leaves the answer null.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
	using System;
	using System.Buffers;
	using MessagePack;

	public sealed class TalvoTorWebModelsTelsaNexConfirmPurseTrustModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexConfirmPurseTrustModel>
	{

		private static global::System.ReadOnlySpan<byte> GetSpan_Answer() => new byte[] { 166, 65, 110, 115, 119, 101, 114 };

		public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexConfirmPurseTrustModel value, global::MessagePack.MessagePackSerializerOptions options) {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

			var formatterResolver = options.Resolver;
			writer.WriteMapHeader(1);
			writer.WriteRaw(GetSpan_Answer());
			// A null Answer still takes up its entry in the one-entry map, so the declared count
			// holds either way.
			formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Answer, options);
		}

		public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexConfirmPurseTrustModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
			if (reader.TryReadNil())
			{
				return null;
			}

			options.Security.DepthStep(ref reader);
			var formatterResolver = options.Resolver;
			var length = reader.ReadMapHeader();
			var __Answer__ = default(string);
			

			for (int i = 0; i < length; i++)
			{
				var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
				switch (stringKey.Length)
				{
				default:
				FAIL:
			             reader.Skip();
			             break;
			case 6:
					// Only a six-byte key whose packed value equals this constant fills Answer;
					// any other six-byte key is skipped.
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 125780121316929UL) goto FAIL;

					__Answer__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				}

				NEXT_LOOP:
				continue;
			}


			// The string formatter's result goes into the constructor unchanged, so nil on the
			// wire becomes a null Answer.
			var __result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexConfirmPurseTrustModel(__Answer__);
			reader.Depth--;
			return __result;
		}
	}

}
