/*
 * Turns any failure from the inner handler into a NetworkErrorException. ApiCallException and
 * NetworkErrorException are the exceptions and pass through unchanged. Cancellations and web
 * errors are wrapped, and all of them are logged except TaskCanceledException. Anything else is
 * logged, and is reported to the tracker unless its full type name matches one of the listed Java
 * network exception types.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using Api.Core.Handlers;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;

namespace App.Core.Api.Handlers
{
	public class NetworkErrorHandler : IApiRequestHandler
	{
		private readonly IApiRequestHandler _inner;
		private readonly string[] _platformExceptionTypes =
		{
			"Java.Net.UnknownHostException",
			"Java.IO.IOException",
			"Java.Net.SocketTimeoutException",
			"Java.Net.SocketException",
			"Java.Net.ConnectException"
		};

		public NetworkErrorHandler(IApiRequestHandler inner)
		{
			_inner = inner;
		}

		public async Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx) where TApi : class
		{
			try
			{
				await _inner.Apply(ctx).ConfigureAwait(false);
			}
			catch (ApiCallException)
			{
				throw;
			}
			catch (NetworkErrorException)
			{
				throw;
			}

			catch (TaskCanceledException e)
			{
				// Wrapped without logging; this clause has to precede the
				// OperationCanceledException one because TaskCanceledException derives from it.
				throw new NetworkErrorException(e);
			}
			catch (OperationCanceledException e)
			{
				Logger.Exception(this, e);
				throw new NetworkErrorException(e);
			}
			catch (WebException e)
			{
				Logger.Exception(this, e);
				throw new NetworkErrorException(e);
			}
			catch (Exception ex)
			{
				Logger.Exception(this, ex);
				// A case-insensitive match on the runtime type's full name, so a
				// Java.Net.SocketException is logged but not reported.
				if (!_platformExceptionTypes.Any(x => x.Equals(ex.GetType().FullName, StringComparison.OrdinalIgnoreCase)))
					Tracker.Report(ex, Levels.Error, ex.Message);
				throw new NetworkErrorException(ex);
			}
		}
	}
}
