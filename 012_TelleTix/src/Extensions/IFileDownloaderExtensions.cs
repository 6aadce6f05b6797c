using System.Threading.Tasks;
using App.Extensions;
using TelleTix.Core.WmFiles;
using TelleTix.ViewModels.Messages;

namespace TelleTix.Extensions
{
    public static class IFileDownloaderExtensions
    {
        /// <summary>
        /// Same call as Download except that the file goes to the cache (cache: true).
        /// </summary>
        public static Task<DownloadResult> DownloadToCache(
            this IFileDownloader downloader, FileDetails file)
            => downloader.Download(file.DownloadUrl, file.FileName, file.Size, true);

        public static Task<DownloadResult> Download(this IFileDownloader downloader, FileDetails file)
            => downloader.Download(file.DownloadUrl, file.FileName, file.Size, cache: false);
    }
}
