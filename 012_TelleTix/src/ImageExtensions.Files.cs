using System.IO;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix
{
	/// <summary>
	/// The images of files: a file type's icon (by its name's extension), a preview where the
	/// file has one (an image's or a video's frame), for a post's attachment and a file of the
	/// user's files.
	/// </summary>
	public static partial class ImageExtensions
	{
		public static ImageSource GetFileTypeIcon(this TalvoTorWebModelsCaldeTorAttachmentViewModel m) => GetIconFromFileName(m.Name);

		/// <summary>
		/// A version of the attachment's image (size, "small" by default), else the original.
		/// </summary>
		public static ImageSource GetPreview(this TalvoTorWebModelsCaldeTorAttachmentViewModel m, string size = null)
		{
			var url = m.Versions?.GetValue(size ?? "small") ?? m.Versions?.GetValue("original") ?? m.Versions?.GetValue("url");
			return string.IsNullOrEmpty(url) || url == "processing" ? null : ImageSource.FromUri(new System.Uri(url));
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsCaldeTorAttachmentViewModel m) =>
			(m.HasImagePreview() || m.HasVideoPreview() ? m.GetPreview() : null) ?? m.GetFileTypeIcon();
	}
}
