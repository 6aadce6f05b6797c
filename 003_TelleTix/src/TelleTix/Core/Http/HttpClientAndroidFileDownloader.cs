/*
 * Hands a file download to Android's system DownloadManager instead of fetching the bytes
 * in-process. HttpClientAndroidFileDownloader only gives the base FileDownloader an
 * HttpClientHandler. AndroidFileDownloader.Download builds a DownloadManager request with the file
 * name as title, an optional Cookie header from the GetCookie hook, and a target path under the
 * public Downloads folder, optionally inside the folder from the GetSubfolder hook. It then
 * enqueues the request and returns at once with a "queued" message.
 */
using App.Core.Extensions;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Resx;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using TelleTix.Core.WmFiles;

namespace TelleTix.Core.Http
{
    public class HttpClientAndroidFileDownloader : AndroidFileDownloader
    {
        public HttpClientAndroidFileDownloader() : base(new HttpClientHandler())
        {
        }
    }

    public abstract class AndroidFileDownloader : FileDownloader
    {
        protected AndroidFileDownloader(HttpMessageHandler handler) : base(handler) { }

        /// <summary>
        /// Hook for subclasses; the default result is null, so no Cookie header is added to the
        /// request.
        /// </summary>
        protected virtual Task<Cookie> GetCookie()
        {
            return Task.FromResult<Cookie>(null);
        }

        /// <summary>
        /// Hook for subclasses; a null or empty result saves the file directly in the Downloads
        /// folder.
        /// </summary>
        protected virtual string GetSubfolder()
        {
            return null;
        }

        /// <summary>
        /// Returns as soon as the request is enqueued, so the DownloadResult reports a queued
        /// download, not a finished file.
        /// </summary>
        public override async Task<DownloadResult> Download(string url, string name, System.Action<int> progress, long size, CancellationToken ct)
        {
            Cookie cookie = await GetCookie();
            using DownloadManager downloadManager = (DownloadManager)Application.Context.GetSystemService(Context.DownloadService);
            // get the download link
            DownloadManager.Request r = new DownloadManager.Request(Uri.Parse(url));

            // download file name
            r.SetTitle(name);

            if (cookie != null)
            {
                // The system service makes the HTTP request itself, so any session cookie has to
                // travel as an explicit header on the request.
                r.AddRequestHeader("Cookie", cookie.ToString());
            }

            r.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);
            string subfolder = GetSubfolder();
            // Example: subfolder "Tickets" and name "a.pdf" give "Tickets/a.pdf" under Downloads;
            // an empty subfolder gives just "a.pdf".
            string subPath = string.IsNullOrEmpty(subfolder) ? name : Path.Combine(subfolder, name);
            r.SetDestinationInExternalPublicDir(Environment.DirectoryDownloads, subPath);
            r.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);

            downloadManager.Enqueue(r);
            return new DownloadResult(name, null, SR.Files_Download_Android_AddedToQueue);
        }
    }
}
