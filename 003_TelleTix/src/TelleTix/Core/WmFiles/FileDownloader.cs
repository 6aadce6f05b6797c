/*
 * Downloads a URL into the cache downloads folder, reporting percentage progress and returning a
 * result with the saved path. Both public methods share one private implementation, and the
 * handler passed to the constructor is wrapped in a fresh progress handler on each call. A
 * non-success status is logged and raised as a user message exception, and any failure after
 * cancellation becomes OperationCanceledException.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using App.Utils.Http;
using TelleTix.Core.Exceptions;
using TelleTix.Core.Logging;

namespace TelleTix.Core.WmFiles
{
    public abstract class FileDownloader : IFileDownloader
    {
        readonly HttpMessageHandler _handler;

        protected FileDownloader(HttpMessageHandler handler)
        {
            _handler = handler;
        }

        public virtual Task<DownloadResult> Download(string url, string name, Action<int> progress, long size, CancellationToken ct)
        {
            return DownloadImpl(url, name, progress, size, ct);
        }

        public virtual Task<DownloadResult> DownloadToCache(string url, string name, Action<int> progress, long size, CancellationToken ct)
        {
            return DownloadImpl(url, name, progress, size, ct);
        }

        async Task<DownloadResult> DownloadImpl(string url, string name, Action<int> progress, long size, CancellationToken ct)
        {
            var handler = new ProgressMessageHandler(_handler);
            handler.HttpReceiveProgress += (sender, args) =>
            {
                // When the server sends no content length, the size given by the caller is used as
                // the total.
                progress(GetProgressPercent(args.BytesTransferred, args.TotalBytes ?? size));
            };
            
            var client = new HttpClient(handler);
            
            try
            {
                // ResponseHeadersRead lets the call return once the headers arrive, so the body is
                // streamed to disk rather than buffered first.
                using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, ct).ConfigureAwait(false))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        using (var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(true))
                        {
                            // The save helper catches its own failures and returns null, so the
                            // result can carry a null path instead of the download throwing.
                            var path = await FileHelper.SaveToCacheFolder(name, stream, ct).ConfigureAwait(false);
                            var result = new DownloadResult(name, path, null);
                            return result;
                        }
                    }
                    
                    Logger.Error(client, $"error downloading file {url} rc={response.StatusCode} rm={response.ReasonPhrase}");
                    throw new UserMessageException(Resx.SR.Files_Download_Exception);
                }
            }
            catch (Exception)
            {
                // Cancellation can surface as an HTTP or IO exception, so once the token is
                // signalled any failure is reported as a cancellation.
                if (ct.IsCancellationRequested)
                    throw new OperationCanceledException();
                
                throw;               
            }
        }

        protected static int GetProgressPercent(long current, long total)
        {
            // Multiplying by 100 before dividing keeps integer precision: 512 of 2048 bytes gives
            // 51200 / 2048 = 25.
            return (int)(100L * current / total);
        }
    }
}
