/*
 * Converts the counter-queries model, a wrapper around a list of counter query models, to and from
 * a one-entry MessagePack map. Both directions get the list formatter from the options' resolver,
 * and the same options go with it for each element. On read, an unknown key is skipped and an
 * absent key leaves the list null.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
	using System;
	using System.Buffers;
	using MessagePack;
	using System.Collections.Generic;

	public sealed class TalvoTorWebModelsTelsaNexCounterQueriesModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueriesModel>
	{

		private static global::System.ReadOnlySpan<byte> GetSpan_Queries() => new byte[] { 167, 81, 117, 101, 114, 105, 101, 115 };

		public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueriesModel value, global::MessagePack.MessagePackSerializerOptions options) {
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

			var formatterResolver = options.Resolver;
			writer.WriteMapHeader(1);
			writer.WriteRaw(GetSpan_Queries());
			// A null Queries list is handed to the list formatter as is, and the map still
			// declares one entry.
			formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel>>().Serialize(ref writer, value.Queries, options);
		}

		public global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueriesModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
			if (reader.TryReadNil())
			{
				return null;
			}

			// DepthStep counts this wrapper's level before the list and its elements are read, so
			// nesting inside them counts toward the same limit.
			options.Security.DepthStep(ref reader);
			var formatterResolver = options.Resolver;
			var length = reader.ReadMapHeader();
			var __Queries__ = default(List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel>);
			

			for (int i = 0; i < length; i++)
			{
				var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
				switch (stringKey.Length)
				{
				default:
				FAIL:
			             reader.Skip();
			             break;
			case 7:
					// The seven-byte key fits whole in one packed value, so this single compare
					// confirms Queries.
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32481125886948689UL) goto FAIL;

					__Queries__ = formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueryModel>>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				}

				NEXT_LOOP:
				continue;
			}


			// The list produced above is passed straight to the constructor, null included.
			var __result = new global::IO.Swagger.Model.TalvoTorWebModelsTelsaNexCounterQueriesModel(__Queries__);
			reader.Depth--;
			return __result;
		}
	}

}
