/*
 * Wraps JSON whose "object" field holds a FolderContentItem; UploadResult parses upload replies
 * through it.
 */
namespace TelleTix.Core.WmFiles
{
	using System.Diagnostics.CodeAnalysis;
	using Newtonsoft.Json;

	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class GetFileResponse
	{
		[JsonProperty("object")]
		public FolderContentItem Content { get; set; }
	}
}
