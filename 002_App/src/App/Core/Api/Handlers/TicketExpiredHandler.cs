/*
 * Watches inner calls for 401 or 403 errors that carry a zero WmStatusCode. If the request was
 * made for the user who is currently signed in, it alerts that user on the main thread and logs
 * them off, then rethrows the original exception. Errors with other status codes are only logged.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using Api.Core.Handlers;
using App.Core.Model;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Logging;
using Xamarin.Forms;

namespace App.Core.Api.Handlers
{
	public class TicketExpiredHandler : IApiRequestHandler
	{
		/// <summary>
		/// Shared by all instances: it is 1 while a logoff is in progress, so concurrent 401 or 403
		/// responses do not start a second logoff. The finally block resets it to 0 even when the
		/// logoff fails.
		/// </summary>
		static int _isLoggingOff;
		private readonly IApiRequestHandler _inner;
		private readonly AppModel _model;

		public TicketExpiredHandler(IApiRequestHandler inner, AppModel model)
		{
			_inner = inner;
			_model = model;
		}

		private async Task HandleError<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx, ApiCallException ex)
			where TApi : class
		{
			Logger.Info(this, $"TicketExpiredHandler HandleError {ex.ErrorCode} ctx={ctx.GetType()}");
			switch ((HttpStatusCode) ex.ErrorCode)
			{
				case HttpStatusCode.Unauthorized:
				case HttpStatusCode.Forbidden:
					if (ex.WmStatusCode != 0 || Interlocked.CompareExchange(ref _isLoggingOff, 1, 0) != 0) break;
					try
					{
						// Logoff happens only when the failing request belongs to the user who is
						// signed in now, so a stale request for an earlier user does not log out
						// the current one.
						if (_model.IsAuthenticated() && _model.CurrentUser?.UserName == ctx.UserData?.UserName)
						{
							await DoLogoff(ctx.UserData.UserName).ConfigureAwait(false);
						}
					}
					finally
					{
						_isLoggingOff = 0;
					}

					break;
			}
		}

		private Task DoLogoff(string wmid)
		{
			// Continuations run asynchronously, so code awaiting this task does not resume inline
			// on the main thread inside SetResult.
			var tcs = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);

			// The alert has to run on the main thread. The task completes only after the user
			// dismisses it and logoff of the user checked above finishes, whoever is current by then.
			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					// ConfigureAwait(true) keeps LogoffUser starting on the main thread after the
					// alert closes.
					await UserDialogsHelper.Alert(Resx.SR.InvalidTicketLoginRequired).ConfigureAwait(true);
					await _model.LogoffUser(wmid, true).ConfigureAwait(false);
					tcs.SetResult(0);
				}
				catch (Exception e)
				{
					tcs.SetException(e);
				}
			});
			return tcs.Task;
		}

		public async Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx) where TApi : class
		{
			try
			{
				await _inner.Apply(ctx).ConfigureAwait(true);
			}
			catch (ApiCallException e)
			{
				// If the logoff fails, its exception leaves Apply in place of the API error,
				// because the rethrow below is never reached.
				await HandleError(ctx, e).ConfigureAwait(false);
				throw;
			}
		}
	}
}
