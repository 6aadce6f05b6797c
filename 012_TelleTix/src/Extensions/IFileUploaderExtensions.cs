/*
 * Uploads to WmFiles from a given stream, the file picker or the camera, each behind a cancellable
 * progress dialog. Every upload ends in UploadSingleFileWithProgess, which runs it through
 * UploadHelper.WrapWithProgress. When a failed upload has a seekable stream, it offers to rewind
 * and retry. Picked and captured files first pass through UploadWithConfirmation, which opens the
 * stream and can ask for confirmation and a comment. Common failures end in toasts and null
 * results.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.FilePicker;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Exceptions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Core.Tracking;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;
using File = System.IO.File;
using System.IO;
using Plugin.Media.Abstractions;
using App.Core.Extensions;

namespace TelleTix.Extensions
{
	public static class IFileUploaderExtensions
	{
        public static Task<UploadResult> UploadForEvents(this IFileUploader uploader, string fileName, Stream data, long size)
        {
            return uploader.UploadSingleFileWithProgess(fileName, data, size,
                TelleTix.Core.Http.WmFilesSessionSource.WmFilesShareFileUrlTemplate, null);
        }

		public static Task<UploadResult> UploadForSending(this IFileUploader uploader, string fileName, Stream data, long size, string desc)
        {
	        // The send URL template is filled with the current Unix time in seconds, so the URL
	        // changes from second to second.
	        var url = string.Format(TelleTix.Core.Http.WmFilesSessionSource.WmFilesSendFileUrlTemplate, DateTimeOffset.Now.ToUnixTimeSeconds());
			return uploader.UploadSingleFileWithProgess(fileName, data, size, url, desc);
        }

		public static Task<UploadResult> UploadToFolder(this IFileUploader uploader, string folder,
		                                                string fileName, Stream data, long size, string desc = null)
        {
	        var url = string.Format(TelleTix.Core.Http.WmFilesSessionSource.WmFilesUploadUrlTemplate, folder);
            return uploader.UploadSingleFileWithProgess(fileName, data, size, url, desc);
        }

        private static async Task<UploadResult> UploadSingleFileWithProgess(this IFileUploader uploader,
            string fileName, Stream data, long size, string url, string desc, CancellationTokenSource cts = null)
        {
            // ourCts is set only when this call created the source, so only that source is
            // disposed here. A retry passes cts down, so the nested call neither creates nor
            // disposes one. The outer finally disposes it once the retry has finished.
            CancellationTokenSource ourCts = null;
            if (cts == null)
            {
                cts = ourCts = new CancellationTokenSource();
            }

            try
            {
                // WrapWithProgress returns null when the upload ends in
                // OperationCanceledException, so a cancel returns null here with no retry prompt.
                return await UploadHelper.WrapWithProgress(cts, pc => uploader.Upload(url, fileName, desc, pc, data, size, cts.Token))
                                         .ConfigureAwait(true);
            }
            catch (UserMessageException e)
            {
                UserDialogsHelper.ToastError(e.Message, 5_000);
            }
            catch (Exception e)
            {
                Logger.Exception(uploader, e);
                if (data.CanSeek)
                {
                    // A retry is offered only for a seekable stream, which can be rewound after a
                    // failed attempt that read part of it; a true dialog result starts the retry.
                    if (await UserDialogsHelper.Confirm(SR.Files_Upload_ExceptionTryAgain, SR.No, SR.Yes))
                    {
	                    data.Seek(0, SeekOrigin.Begin);
	                    return await uploader.UploadSingleFileWithProgess(fileName, data, size, url, desc, cts).ConfigureAwait(true);
                    }
                }
                else
                {
                    UserDialogsHelper.ToastError(SR.Files_Upload_Exception, 5_000);
                }
            }
            finally
            {
                ourCts?.Dispose();
            }

            // Reached after a user-message toast, a failure on a non-seekable stream, or a
            // declined retry.
            return null;
        }

		private static async Task<List<UploadResult>> UploadFilesWithProgess(this IFileUploader uploader,
		                                                                   List<FileData> files, string url,
		                                                                   bool askComment)
		{
			if (files is null || files.Count == 0)
			{
				return null;
			}

			// The comment prompt is kept only for a single file; picking three files turns
			// askComment off.
			askComment &= files.Count == 1;

            // One source is shared by all files. Cancelling the progress of any file stops the
            // loop, and the whole call returns null, dropping results already uploaded.
            var cts = new CancellationTokenSource();
            try
            {
                var result = new List<UploadResult>(files.Count);
                foreach (var file in files)
                {
                    result.Add(await uploader.UploadWithConfirmation(url, file, askComment, cts).ConfigureAwait(true));
                    if (cts.IsCancellationRequested)
                    {
                        return null;
                    }
                }

                // Files that failed or were declined give null results, which are removed here.
                return result.Where(x => x is { }).ToList();
            }
            finally
            {
                cts.Dispose();
            }
        }

		public static async Task<List<UploadResult>> PickAndUploadFile(this IFileUploader uploader, string url,
		                                                               bool askComment)
		{
			var filePicker = Resolver.Resolve<IFilePicker>();
			// Whatever the picker returns is handed on; UploadFilesWithProgess returns null for a
			// null or empty list.
			var files = await filePicker.PickFiles().ConfigureAwait(true);

			return await uploader.UploadFilesWithProgess(files, url, askComment).ConfigureAwait(false);
		}
		
		public static async Task<UploadResult> TakeAndUploadPhoto(this IFileUploader uploader, string url,
		                                                               bool askComments, CameraDevice cam = CameraDevice.Rear)
		{
			try
			{
				var media = Resolver.Resolve<IMedia>();
				// A null photo returns null with no message. No cancellation source is passed, so
				// the single upload creates and disposes its own.
				var photo = await media.TakePhoto(cam);
				if (photo is null)
				{
					return null;
				}

				return await uploader.UploadWithConfirmation(url, photo, askComments).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				// Any exception escaping the capture or upload is reported and turned into a
				// generic read-error toast and a null result.
				Tracker.Report(ex);
				UserDialogsHelper.ToastError(SR.Files_Upload_CommonReadError);
				return null;
			}
		}

        public static async Task<UploadResult> TakeAndUploadVideo(this IFileUploader uploader, string url,
                                                                  bool askComments, CameraDevice cam = CameraDevice.Rear)
        {
            try
            {
                var media = Resolver.Resolve<IMedia>();
                var video = await media.TakeVideo(cam);
	            if (video is null)
	            {
		            return null;
	            }

                return await uploader.UploadWithConfirmation(url, video, askComments).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Tracker.Report(ex);
                UserDialogsHelper.ToastError(SR.Files_Upload_CommonReadError);
                return null;
            }
        }

        private static async Task<UploadResult> UploadWithConfirmation(this IFileUploader uploader, string url,
	        FileData file, bool askComment = false, CancellationTokenSource cts = null)
        {
            await Task.Delay(100).ConfigureAwait(true);

			// The stream is opened on the thread pool; a null stream means the file could not be
			// read and is reported with its name.
			var stream = await Task.Run(() => file.TryGetStream()).ConfigureAwait(true);
			if (stream is null)
			{
				UserDialogsHelper.ToastError(string.Format(SR.Files_Upload_ReadError, file.FileName));
				return null;
			}
            bool confirmUpload = true;
            string comments = null;
            if(askComment)
            {
                // The popup returns whether to upload and the comment text; a refusal returns null
                // and nothing is sent.
                var result = await Resolver.Resolve<ITelleTixPopupDialogs>().AskFileConfirmation(file, stream);
                confirmUpload = result.Item1;
                comments = result.Item2;
            }

            if (confirmUpload)
            {
                // The size comes from stream.Length, so the stream must be able to report its
                // length.
                return await uploader.UploadSingleFileWithProgess(file.FileName, stream, stream.Length, url, comments, cts).ConfigureAwait(false);
            }
            
			return null;
        }
	}
}
