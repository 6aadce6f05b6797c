/*
 * Writes text to and reads text from the Android system clipboard through its plain-text property.
 * Reads report failures and return null.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using TelleTix.Core;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;

namespace TelleTix.Services
{
	public class ClipboardService : IClipboardService
	{
		public void CopyToClipboard(string text)
		{
			using (var clb = (ClipboardManager) Android.App.Application.Context.GetSystemService(Android.Content.Context.ClipboardService))
			{
				// Cleared before the empty check, so null or empty text leaves an empty clipboard
				// rather than the previous content.
				clb.Text = "";
			    if (string.IsNullOrEmpty(text))
			        return;
			    clb.Text = text;
            }
		}

		public Task<string> GetValue()
		{
			try
			{
				using (var clb = (ClipboardManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ClipboardService))
				{
				    // A null clipboard manager gives a completed task with null.
				    return Task.FromResult<string>(clb?.Text);
                }
			}
			catch (Exception e)
			{
				Logger.Exception(this, e);
				Tracker.Report(e);
			}

			return Task.FromResult<string>(null);
		}
    }
}
