/*
 * Runs an upload function under a progress dialog whose cancel action cancels the given source.
 * The function receives a callback that sets the percent shown.
 */
using Api.Portable.Core;
using App.Core.Dialogs;
using App.Extensions;
using System;
using System.Threading;
using System.Threading.Tasks;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
	public static class UploadHelper
	{
		public static async Task<T> WrapWithProgress<T>(CancellationTokenSource cts, Func<Action<int>, Task<T>> f) where T : class
		{
			var progress = UserDialogsHelper.Progress(SR.Files_Upload_UploadingFile, () => cts.Cancel(), true);
			try
			{
				progress.Show();
				return await f(percent =>
				{
					// Progress reports that arrive after a cancel are ignored.
					if (cts.IsCancellationRequested)
					{
						return;
					}

					progress.PercentComplete = percent;
				}).ConfigureAwait(true);
			}
			catch (OperationCanceledException)
			{
				progress.Hide();
			}
			catch (Exception)
			{
				progress.Hide();
				throw;
			}
			finally
			{
				progress.Hide();
			}

			return null;
		}
	}
}
