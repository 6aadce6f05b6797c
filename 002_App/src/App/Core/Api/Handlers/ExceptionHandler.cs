/*
 * Wraps an inner request handler so that every failure leaves Apply as an ApiCallException. Ones
 * already of that type pass through. A NetworkErrorException becomes a 503 Service Unavailable
 * with its message. Any other exception is reported to the tracker, logged and also turned into a
 * 503. Every ApiCallException then passes through HandleError before it is rethrown.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using Api.Core.Handlers;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;

namespace App.Core.Api.Handlers
{
	public class ExceptionHandler: IApiRequestHandler
	{
		private readonly IApiRequestHandler _inner;

		public ExceptionHandler(IApiRequestHandler inner)
		{
			this._inner = inner;
		}

		private static void HandleError(ApiCallException ex)
		{
			switch ((HttpStatusCode) ex.ErrorCode)
			{
				case HttpStatusCode.BadRequest:
				case HttpStatusCode.NotFound:
				case HttpStatusCode.Conflict:
				case HttpStatusCode.InternalServerError:
					break;
			}
		}

		public async Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx) where TApi : class
		{
			try
			{
				try
				{
					await _inner.Apply(ctx).ConfigureAwait(false);
				}
				catch (ApiCallException)
				{
					// Rethrown here so the general Exception clause below does not rewrap it and
					// lose its status code.
					throw;
				}
				catch (NetworkErrorException ex)
				{
					throw new ApiCallException((int) HttpStatusCode.ServiceUnavailable, ex.Message);
				}
				catch (Exception ex)
				{
					Tracker.Report(ex, Levels.Error, ctx.GetType().ToString());
					Logger.Error(this, ctx.GetType().ToString());
					Logger.Exception(this, ex);
					// The type name goes on a second line, e.g. "boom" followed by
					// System.InvalidOperationException.
					var msg = $"{ex.Message}\n{ex.GetType()}";
					throw new ApiCallException((int) HttpStatusCode.ServiceUnavailable, msg);
				}
			}
			catch (ApiCallException ex)
			{
				HandleError(ex);
				throw;
			}
		}
	}
}
