/*
 * Runs a file download behind a cancellable progress dialog and turns the outcome into user
 * feedback.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using App.Core.Dialogs;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Exceptions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.WmFiles;

namespace App.Extensions;

public static class IFileDownloaderExtensions
{
    /// <summary>
    /// Returns the downloader's result, or null when the user cancels or the download fails.
    /// Cancelling is silent. A UserMessageException shows its own message for 5 seconds. Any other
    /// exception is logged and a generic error is toasted. The dialog is hidden and the token
    /// source disposed on every path.
    /// </summary>
    public static async Task<DownloadResult?> Download(this IFileDownloader downloader,string url,string fileName,long size,bool cache=false) {
        CancellationTokenSource cts=new CancellationTokenSource();
        IProgressDialog progress=UserDialogsHelper.Progress(SR.Files_Download_DownloadingFile, () => {
            cts.Cancel();
        }, false);

        try {
            progress.Show();
            // When cache is true the file goes through DownloadToCache instead of Download; both
            // report progress straight into the dialog.
            var s=await (cache
                            ? downloader.DownloadToCache(url,fileName,(percent) => progress.PercentComplete = percent,size,cts.Token)
                            : downloader.Download(url,fileName,(percent) => progress.PercentComplete = percent,size,cts.Token)
                        ).ConfigureAwait(true);
            if(s?.Message!=null) {
                Resolver.Resolve<IUserDialog>().Toast(s.Message, 2000);
            }
            return s;
        }
        catch(OperationCanceledException) {
        }
        catch(UserMessageException um) {
            UserDialogsHelper.ToastError(um.Message, 5000);
        }
        catch(Exception ex) {
            Logger.Exception(downloader, ex);
            UserDialogsHelper.ToastError(SR.Files_Download_Exception, 5000);
        }
        finally {
            progress.Hide();
            cts.Dispose();
        }
        return null;
    }
}
