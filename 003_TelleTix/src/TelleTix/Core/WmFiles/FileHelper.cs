/*
 * Static helpers that write streams into the "downloads" and "upload" subfolders of the platform
 * cache directory, and delete files from it. Each public save entry point resolves its folder and
 * passes the work to one routine. That routine creates the folder, rejects names that would escape
 * it, copies the stream and returns the path. It reports failures as error toasts and returns null
 * instead of throwing, so callers must check for null.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using App.Core.DevicePlatform;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Exceptions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;

namespace TelleTix.Core.WmFiles
{
    public class FileHelper
    {
        static async Task SaveFile(Stream stream, string path, CancellationToken ct)
        {
            using (var writeStream = File.Create(path))
            {
                // Copies in 80 KB chunks; the token is checked after each read because ReadAsync
                // is not given it.
                var buffer = new byte[81920];
                int read;
                while ((read = await stream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
                {
                    ct.ThrowIfCancellationRequested();
                    await writeStream.WriteAsync(buffer, 0, read, ct).ConfigureAwait(false);
                }

                // A cancellation requested after the last chunk still throws before the flush, and
                // the file written so far stays on disk.
                ct.ThrowIfCancellationRequested();

                await writeStream.FlushAsync(ct).ConfigureAwait(false);
            }
        }

        static string GetCacheDownloadsFolder()
        {
            return Path.Combine(Resolver.Resolve<IPlatformCache>().GetCacheDir(), "downloads");
        }

        public static string GetUploadCacheFolder()
        {
            return Path.Combine(Resolver.Resolve<IPlatformCache>().GetCacheDir(), "upload");
        }

        /// <summary>
        /// Deletes the whole downloads folder recursively; errors are logged, not thrown.
        /// </summary>
        public static void CleanDownloads()
        {
            try
            {
                var filesFolder = GetCacheDownloadsFolder();
                if (Directory.Exists(filesFolder))
                    Directory.Delete(filesFolder, true);
            }
            catch (Exception ex)
            {
                Logger.Exception(nameof(CleanDownloads), ex);
            }
        }

        /// <summary>
        /// A missing file is ignored, and delete errors are only logged.
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(nameof(DeleteFile), ex);
            }
        }
        
        static async Task<string> SaveToFolder(string name, string dir, Stream data, CancellationToken ct)
        {
            var cts = new CancellationTokenSource();
            
            try
            {
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                var path = Path.Combine(dir, name);
                // A name such as "../x" combines to a path outside dir; the ArgumentException it
                // causes is caught below, logged and shown as a toast, and the method returns
                // null.
                if (!IsInsideFolder(dir, path))
                    throw new ArgumentException($"file name '{name}' is outside of the target folder", nameof(name));
                // Cancellation during the copy is swallowed without a toast, and the method then
                // returns null.
                await SaveFile(data, path, ct);
                return path;
            }
            catch (OperationCanceledException)
            {
            }
            catch (UserMessageException e)
            {
                UserDialogsHelper.ToastError(e.Message, 5000);
            }
            catch (Exception ex)
            {
                Logger.Exception(name, ex);
                UserDialogsHelper.ToastError(Resx.SR.Files_Download_Exception, 5000);
            }
            finally
            {
                cts.Dispose();
            }

            return null;
        }

        static bool IsInsideFolder(string dir, string path)
        {
            var fullDir = Path.GetFullPath(dir);
            // The trailing separator stops a sibling like "cache/downloads2" from matching the
            // prefix "cache/downloads"; the length check rejects a path equal to the folder
            // itself.
            if (!fullDir.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                fullDir += Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullDir, StringComparison.Ordinal) && fullPath.Length > fullDir.Length;
        }

        public static Task<string> SaveToCacheFolder(string name, Stream data, CancellationToken ct)
        {
            var dir = GetCacheDownloadsFolder();
            return SaveToFolder(name, dir, data, ct);
        }

        public static Task<string> SaveToUploadsFolder(string name, Stream data, CancellationToken ct)
        {
            var dir = GetUploadCacheFolder();
            return SaveToFolder(name, dir, data, ct);
        }

        /// <summary>
        /// Wraps a byte array in a memory stream; null data returns null without touching the disk,
        /// and this overload cannot be cancelled.
        /// </summary>
        public static async Task<string> SaveToCacheFolder(string fileName, byte[] data)
        {	
            if (data == null)
                return null;
		
            using (var ms = new MemoryStream(data))
            {
                return await SaveToCacheFolder(fileName, ms, CancellationToken.None).ConfigureAwait(false);
            }
        }
 
    }
}
