/*
 * Converts the user transactions view model to and from a MessagePack map whose keys are strings.
 * Serialize always writes the same five pairs in a fixed order. It writes each key as a prebuilt
 * raw span, then the value. The two stats objects, the nullable int and the nullable DateTime go
 * through formatters taken from the options' resolver. Deserialize accepts keys in any order: it
 * narrows by key length, confirms by a packed or byte-wise match, gathers values in locals and
 * builds the model through its constructor. Only the longer keys are checked against the spans on
 * read; the shorter ones are matched against fixed ulong constants, so renaming a property means
 * changing both.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model {
	using System;
	using System.Buffers;
	using MessagePack;

	/// <summary>
	/// Writes and reads TalvoTorWebModelsCaldeTorUserTransactionsViewModel as a five-entry map
	/// keyed by property name. Unknown keys are skipped on read, and absent keys keep their
	/// defaults.
	/// </summary>
	public sealed class TalvoTorWebModelsCaldeTorUserTransactionsViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsViewModel>
	{

		/// <summary>
		/// Each key span is a complete MessagePack string, a header byte followed by the name
		/// bytes, so WriteRaw can emit it as is. Deserialize uses Slice(1) to drop the header
		/// before comparing.
		/// </summary>
		private static global::System.ReadOnlySpan<byte> GetSpan_Inbound() => new byte[] { 167, 73, 110, 98, 111, 117, 110, 100 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Outbound() => new byte[] { 168, 79, 117, 116, 98, 111, 117, 110, 100 };

		private static global::System.ReadOnlySpan<byte> GetSpan_Updating() => new byte[] { 168, 85, 112, 100, 97, 116, 105, 110, 103 };

		private static global::System.ReadOnlySpan<byte> GetSpan_CanStartUpdateAfterSeconds() => new byte[] { 186, 67, 97, 110, 83, 116, 97, 114, 116, 85, 112, 100, 97, 116, 101, 65, 102, 116, 101, 114, 83, 101, 99, 111, 110, 100, 115 };

		private static global::System.ReadOnlySpan<byte> GetSpan_DateLastUpdated() => new byte[] { 175, 68, 97, 116, 101, 76, 97, 115, 116, 85, 112, 100, 97, 116, 101, 100 };

		public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsViewModel value, global::MessagePack.MessagePackSerializerOptions options) {
			// A null model is written as nil rather than as an empty map, and Deserialize turns
			// nil back into null.
			if (value == null)
			{
				writer.WriteNil();
				return;
			}

			var formatterResolver = options.Resolver;
			// The declared count must equal the number of key/value pairs written below. If a pair
			// is added without raising it, a reader takes the extra key as the start of the next
			// object.
			writer.WriteMapHeader(5);
			writer.WriteRaw(GetSpan_Inbound());
			formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel>().Serialize(ref writer, value.Inbound, options);
			writer.WriteRaw(GetSpan_Outbound());
			formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel>().Serialize(ref writer, value.Outbound, options);
			writer.WriteRaw(GetSpan_Updating());
			// Updating is a plain bool and is written directly, with no resolver lookup.
			writer.Write(value.Updating);
			writer.WriteRaw(GetSpan_CanStartUpdateAfterSeconds());
			formatterResolver.GetFormatterWithVerify<int?>().Serialize(ref writer, value.CanStartUpdateAfterSeconds, options);
			writer.WriteRaw(GetSpan_DateLastUpdated());
			formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Serialize(ref writer, value.DateLastUpdated, options);
		}

		public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsViewModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
			// TryReadNil consumes the token only when it is nil; otherwise the reader stays on the
			// map header.
			if (reader.TryReadNil())
			{
				return null;
			}

			// DepthStep raises reader.Depth and enforces the options' depth limit. The
			// reader.Depth-- before returning balances it, so a successful read must pass through
			// that decrement.
			options.Security.DepthStep(ref reader);
			var formatterResolver = options.Resolver;
			var length = reader.ReadMapHeader();
			// Locals start at their defaults, so a key missing from the payload leaves null stats,
			// false, or null for the nullable fields.
			var __Inbound__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel);
			var __Outbound__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel);
			var __Updating__ = default(bool);
			var __CanStartUpdateAfterSeconds__ = default(int?);
			var __DateLastUpdated__ = default(global::System.DateTime?);
			

			for (int i = 0; i < length; i++)
			{
				// ReadStringSpan yields the key bytes without building a string. Switching on
				// their length rules out most fields before any content comparison.
				var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
				switch (stringKey.Length)
				{
				// Unknown keys, and known keys that fail their check, jump here. Skip discards the
				// value so the next iteration starts on the following key.
				default:
				FAIL:
			             reader.Skip();
			             break;
			case 7:
					// GetKey packs up to eight key bytes into one ulong, so one integer compare
					// confirms the seven-byte key that selects Inbound.
					if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28268948330016329UL) goto FAIL;

					__Inbound__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				case 8:
					// Outbound and Updating both have eight-byte keys, so the packed value picks
					// between them. Any other value falls through to FAIL.
					switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
				{
				case 7236850772484584783UL:
						__Outbound__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel>().Deserialize(ref reader, options);
						goto NEXT_LOOP;
				case 7453010381915844693UL:
						__Updating__ = reader.ReadBoolean();
						goto NEXT_LOOP;
				}
				goto FAIL;
				case 26:
					// Keys longer than eight bytes don't fit one packed value, so they are
					// compared byte by byte against the key span without its header.
					if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_CanStartUpdateAfterSeconds().Slice(1))) goto FAIL;

					__CanStartUpdateAfterSeconds__ = formatterResolver.GetFormatterWithVerify<int?>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				case 15:
					if(!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_DateLastUpdated().Slice(1))) goto FAIL;

					__DateLastUpdated__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime?>().Deserialize(ref reader, options);
					goto NEXT_LOOP;
				}

				// A repeated key overwrites the earlier value, so its last occurrence wins.
				NEXT_LOOP:
				continue;
			}


			// Values reach the model only through its constructor, so the argument order must
			// follow its parameter list.
			var __result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserTransactionsViewModel(__Inbound__, __Outbound__, __Updating__, __CanStartUpdateAfterSeconds__, __DateLastUpdated__);
			reader.Depth--;
			return __result;
		}
	}

}
