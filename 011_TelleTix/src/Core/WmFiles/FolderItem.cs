/*
 * A Newtonsoft.Json mapping of a folder or file entry, with each property bound to a snake_case
 * key. IsDir separates folders from files, and FolderContentItem adds the file-only fields.
 */
namespace TelleTix.Core.WmFiles
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Newtonsoft.Json;

	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class FolderItem
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("description")]
		public string Description { get; set; }

		[JsonProperty("shared")]
		public bool Shared { get; set; }

		[JsonProperty("parent_id")]
		public string ParentId { get; set; }

		[JsonProperty("user_id")]
		public string UserId { get; set; }

		/// <summary>
		/// Nullable, so a missing or null created_at or updated_at stays null instead of becoming
		/// DateTime.MinValue.
		/// </summary>
		[JsonProperty("created_at")]
		public DateTime? Created { get; set; }

		[JsonProperty("updated_at")]
		public DateTime? Updated { get; set; }

		[JsonProperty("is_dir")]
		public bool IsDir { get; set; }

		[JsonProperty("virtual")]
		public bool Virtual { get; set; }

		[JsonProperty("secure_url")]
		public string SecureUrl { get; set; }

		[JsonProperty("owner")]
		public FileOwner Owner { get; set; }
	}
}
