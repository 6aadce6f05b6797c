/*
 * Extends FolderItem with file-specific JSON fields such as content type, size, hashes, sender,
 * preview and invoice data.
 */
namespace TelleTix.Core.WmFiles
{
	using System.Diagnostics.CodeAnalysis;
	using Newtonsoft.Json;

	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class FolderContentItem : FolderItem
	{
		[JsonProperty("content_type")]
		public string ContentType { get; set; }

		[JsonProperty("size")]
		public int Size { get; set; }

		/// <summary>
		/// Sha1 and Crc32 are kept as the strings the JSON supplies, not parsed.
		/// </summary>
		[JsonProperty("sha1")]
		public string Sha1 { get; set; }

		[JsonProperty("crc32")]
		public string Crc32 { get; set; }

		[JsonProperty("sender_id")]
		public string SenderId { get; set; }

		[JsonProperty("icon")]
		public string Icon { get; set; }

		/// <summary>
		/// A JSON false here becomes a null Preview through FalseToNullConverter, so callers must
		/// check for null.
		/// </summary>
		[JsonProperty("preview")]
		[JsonConverter(typeof(FalseToNullConverter))]
		public PreviewItem Preview { get; set; }

		[JsonProperty("unread")]
		public bool Unread { get; set; }

		[JsonProperty("invoice")]
		public Invoice Invoice { get; set; }

		[JsonProperty("inline")]
		public bool Inline { get; set; }

		[JsonProperty("sender")]
		public FileOwner Sender { get; set; }
	}
}
