/*
 * Retries retriable requests with a Polly policy. A NetworkErrorException or a non-final
 * ApiCallException leads to up to two more attempts, each after a fixed 200 ms pause, so there are
 * at most three calls in all. Requests not marked retriable go straight to the inner handler.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using Api.Core.Extensions;
using Api.Core.Handlers;
using Polly;
using TelleTix.Core.Logging;

namespace App.Core.Api.Handlers
{
	public class RetryCallHandler : IApiRequestHandler
	{
		private readonly IApiRequestHandler _inner;

		private readonly Polly.Retry.AsyncRetryPolicy _policy;
		private int _count = 2;
		private readonly TimeSpan _delay = TimeSpan.FromMilliseconds(200);

		public RetryCallHandler(IApiRequestHandler inner)
		{
			_inner = inner;
			_policy = Policy.Handle<NetworkErrorException>()
				.Or<ApiCallException>(ex => !IsFinal(ex))
				.WaitAndRetryAsync(
					_count,
					attempt => _delay,
					(ex, i, attempt, ctx) =>
					{
					});
		}

		/// <summary>
		/// Status codes that retrying cannot change are 400, 401, 403, 404, 409 and 429 Too Many
		/// Requests. For example, a 404 is thrown at once, while a 500 is retried.
		/// </summary>
		private static bool IsFinal(ApiCallException ex)
		{
			var finals = new[]
			{
				(int) HttpStatusCode.BadRequest,
				(int) HttpStatusCode.Unauthorized,
				(int) HttpStatusCode.Forbidden,
				(int) HttpStatusCode.NotFound,
				(int) HttpStatusCode.Conflict,
				429
			};

			return finals.Contains(ex.ErrorCode);
		}

		public Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx) where TApi : class
		{
			return ctx.IsRequestRetriable()
				? _policy.ExecuteAsync(_ => _inner.Apply(ctx), new Context {{"type", ctx.GetType()}})
				: _inner.Apply(ctx);
		}
	}
}
