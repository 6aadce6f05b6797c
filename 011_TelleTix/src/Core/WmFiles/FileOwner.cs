/*
 * The JSON shape of a file's owner or sender: its wmid and display name.
 */
namespace TelleTix.Core.WmFiles
{
	using System.Diagnostics.CodeAnalysis;
	using Newtonsoft.Json;

	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class FileOwner
	{
		[JsonProperty("wmid")]
		public string Wmid { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }
	}
}
