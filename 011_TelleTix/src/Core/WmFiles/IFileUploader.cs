/*
 * Declares one asynchronous upload of a stream to a URL that yields an UploadResult.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace TelleTix.Core.WmFiles
{
    public interface IFileUploader
    {
        /// <summary>
        /// The stream's size is passed on its own, progress goes to an int callback, and ct carries
        /// cancellation.
        /// </summary>
        Task<UploadResult> Upload(string url, string name, string description, Action<int> progress, Stream data, long size, CancellationToken ct);
    }
}
