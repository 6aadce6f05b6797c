/*
 * Builds a display model for one file from either a chat attachment or a file/folder entry,
 * filling its name, size, icons, previews, media URLs and download/share/forward flags. Each
 * constructor tests image, then video, then audio, so only the first matching preview kind sets
 * its flag and URLs. Two instances compare equal by WmFilesId and Src.
 */
using System;
using TelleTix.Extensions;
using IO.Swagger.Model;
using TelleTix.Extensions;
using App.Utils.Extensions;

namespace TelleTix.ViewModels.Messages
{
	public class FileDetails
	{
		public FileDetails(TalvoTorWebModelsCaldeTorAttachmentViewModel m)
		{
			// Src is never set here, so attachments keep 0 and compare only against other Src 0
			// entries.
			WmFilesId = m.Id;
			FileName = m.Name;
			Size = m.Size;

			FileTypeImage = ImageExtensions.GetFileTypeIcon(m);
			Icon = ImageExtensions.GetIcon(m);

			// The preview kinds are exclusive: an attachment reporting both image and video
			// previews gets only the image fields.
			if (m.HasImagePreview())
			{
				HasImagePreview = true;
				Preview = ImageExtensions.GetPreview(m, null);
				LargePreview = m.Versions.GetValue("original");
			}
			else if (m.HasVideoPreview())
			{
				HasVideoPreview = true;
				Preview = ImageExtensions.GetPreview(m, null);
				// Video uses the "large" version for its large preview, while images use
				// "original".
				LargePreview = m.Versions.GetValue("large");
				VideoUrl = m.GetVideoUrl();
			}
			else if (m.HasAudioPreview())
			{
				HasAudioPreview = true;
				AudioUrl = m.GetAudioUrl();
			}

			DownloadUrl = m.Versions.GetValue("original");
			// CanForward is not set in this constructor, so it stays false.
			CanDownload = true;
			CanShare = true;
		}

		/// <summary>
		/// A file or folder of the user's files; src says where its media is served from (see
		/// GetVideoUrl/GetAudioUrl).
		/// </summary>
		public FileDetails(TalvoTorWebModelsWmFilesFolderContentModel m, int src = 0)
		{
			WmFilesId = m.Id;
			FileName = m.Name;
			Size = m.Size;
			Src = src;
			IsDir = m.IsDir;
			Created = m.Created;
			Updated = m.Updated;
			Description = m.Description;
			SenderWmid = m.Sender?.Wmid;
			SenderNick = m.Sender?.Name;
			WmFilesUrl = m.SecureUrl;
			// WmFilesUrl and DownloadUrl both take SecureUrl.
			DownloadUrl = m.SecureUrl;

			FileTypeImage = m.GetFileTypeIcon();
			Icon = m.GetIcon();

			if (m.HasImagePreview())
			{
				HasImagePreview = true;
				Preview = Icon;
				// Falls back to the file's SecureUrl when the preview has no "original" URL.
				LargePreview = m.Preview.Urls.GetValue("original") ?? m.SecureUrl;
			}
			else if (m.HasVideoPreview())
			{
				HasVideoPreview = true;
				Preview = Icon;
				VideoUrl = m.GetVideoUrl(src);
			}
			else if (m.HasAudioPreview())
			{
				HasAudioPreview = true;
				AudioUrl = m.GetAudioUrl(src);
			}

			// Folders cannot be downloaded, shared or forwarded.
			CanDownload = !m.IsDir;
			CanShare = !m.IsDir;
			CanForward = !m.IsDir;
		}

		public DateTime? Updated { get; set; }

		public DateTime? Created { get; set; }

		public string FileName { get; set; }

		public string SenderWmid { get; set; }

		public string SenderNick { get; set; }

		public string Description { get; set; }

		public int Size { get; set; }

		public int Src { get; set; }

		public string WmFilesId { get; set; }

		public bool HasImagePreview { get; set; }

		public bool HasAudioPreview { get; set; }

		public bool HasVideoPreview { get; set; }

		/// <summary>
		/// Audio previews are not counted; only image or video.
		/// </summary>
		public bool HasAnyPreview()
		{
			return HasImagePreview || HasVideoPreview;
		}

		public bool IsDir { get; set; }

		public string AudioUrl { get; set; }

		public string VideoUrl { get; set; }

		public string DownloadUrl { get; set; }

		public string WmFilesUrl { get; set; }

		public Xamarin.Forms.ImageSource Icon { get; set; }

		public Xamarin.Forms.ImageSource Preview { get; set; }

		public Xamarin.Forms.ImageSource LargePreview { get; set; }

		public Xamarin.Forms.ImageSource FileTypeImage { get; set; }

		public bool CanDownload { get; set; }

		public bool CanShare { get; set; }

		public bool CanForward { get; set; }

		public string GetSenderCorrText()
		{
			return GetCorrTextExtensions.GetCorrText(SenderWmid, SenderNick);
		}

		public override bool Equals(object obj)
		{
			var that = obj as FileDetails;
			if (that == null)
			{
				return false;
			}

			// Matching WmFilesId with a different Src gives unequal instances.
			return this.WmFilesId == that.WmFilesId && this.Src == that.Src;
		}

		public override int GetHashCode()
		{
			// Every instance returns the same hash code, which stays consistent with Equals.
			return 0;
		}
	}
}
