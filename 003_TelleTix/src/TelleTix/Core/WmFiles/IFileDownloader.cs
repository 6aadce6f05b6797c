/*
 * Downloads a file by URL and name, either normally or to the cache, reporting integer progress
 * and honouring cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace TelleTix.Core.WmFiles
{
    public interface IFileDownloader
    {
        Task<DownloadResult> Download(string url, string name, System.Action<int> progress, long size, CancellationToken ct);
        Task<DownloadResult> DownloadToCache(string url, string name, System.Action<int> progress, long size, CancellationToken ct);
    }
}
