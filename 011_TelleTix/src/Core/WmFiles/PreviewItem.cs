/*
 * Describes a file preview: its PreviewTypes kind and a map of URLs keyed by strings from the
 * JSON.
 */
namespace TelleTix.Core.WmFiles
{
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Newtonsoft.Json;

	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class PreviewItem
	{
		[JsonProperty("type")]
		public PreviewTypes Type { get; set; }

		[JsonProperty("urls")]
		public Dictionary<string, string> Urls { get; set; }
	}
}
