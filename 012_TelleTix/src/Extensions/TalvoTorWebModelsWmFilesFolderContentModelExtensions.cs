/*
 * Decides which previews a stored file offers and builds the URLs to play its video or audio. The
 * Has* checks read ContentType and the Preview type and URL map. The Get*Url methods choose a
 * preview URL, SecureUrl, or a path on one of two media hosts, depending on src.
 */
using App.Utils.Extensions;
using IO.Swagger.Model;
using System.Linq;
using TelleTix.Core.WmFiles;

namespace TelleTix.Extensions
{
    public static partial class TalvoTorWebModelsWmFilesFolderContentModelExtensions
    {
        /// <summary>
        /// These are matched as substrings of ContentType, so any type containing "application" or
        /// "office" has no image preview and no preview at all. A null ContentType matches neither.
        /// </summary>
        private static readonly string[] ExcludedContentTypes = new[] { "application", "office" };
        public static bool HasAnyPreview(this TalvoTorWebModelsWmFilesFolderContentModel p)
        {
            if (ExcludedContentTypes.Any(x => p.ContentType?.Contains(x) ?? false))
            {
                return false;
            }
            return p.HasImagePreview() || p.HasVideoPreview();
        }

        public static bool HasImagePreview(this TalvoTorWebModelsWmFilesFolderContentModel p)
        {
            if (ExcludedContentTypes.Any(x => p.ContentType?.Contains(x) ?? false))
            {
                return false;
            }
            PreviewTypes[] types = new[] { PreviewTypes.Image };
            return p.Preview?.Urls != null && types.Contains((PreviewTypes)p.Preview.Type) && p.Preview.Urls.Any();
        }

        public static bool HasVideoPreview(this TalvoTorWebModelsWmFilesFolderContentModel p)
        {
            PreviewTypes[] types = new[] { PreviewTypes.Video };
            // This check does not consult the excluded content types. A video counts as
            // previewable only when one of its preview URLs contains ".png".
            if (p.Preview?.Urls != null && types.Contains((PreviewTypes)p.Preview.Type))
            {
                return p.Preview.Urls.Any(x => x.Value.Contains(".png"));
            }
            return false;
        }

        public static bool HasAudioPreview(this TalvoTorWebModelsWmFilesFolderContentModel p)
        {
            PreviewTypes[] types = new[] { PreviewTypes.Audio };
            return p.Preview?.Urls != null && types.Contains((PreviewTypes)p.Preview.Type) && p.Preview.Urls.Any();
        }

        private static string GetPreviewOrOriginal(TalvoTorWebModelsWmFilesFolderContentModel p, string preview)
        {
            var url = p.Preview.Urls.GetValue(preview);
            // A missing, empty or "processing" preview URL falls back to the file's SecureUrl.
            return (string.IsNullOrEmpty(url) || url == "processing") ? p.SecureUrl : url;
        }

        public static string GetVideoUrl(this TalvoTorWebModelsWmFilesFolderContentModel p, int src)
        {
            // src 0 uses the mp4 preview, and any other value prefixes SecureUrl with a media
            // host.
            if (src == 0)
            {
                return GetPreviewOrOriginal(p, "mp4");
            }
            return GetMediaBaseUri(src) + p.SecureUrl;
        }

        public static string GetAudioUrl(this TalvoTorWebModelsWmFilesFolderContentModel f, int src)
        {
            if (src == 0)
            {
                return GetPreviewOrOriginal(f, "mp3");
            }
            // Example: Id 7 with src 2 gives the files host followed by "/files/7/inline".
            return GetMediaBaseUri(src) + $"/files/{f.Id}/inline";
        }

        private static string GetMediaBaseUri(int src)
        {
            // Only 1 picks the download host, which ends in a slash. Every other value picks the
            // files host, which does not.
            return src == 1 ? "https://download.example/" : "https://files.example";
        }
    }
}
