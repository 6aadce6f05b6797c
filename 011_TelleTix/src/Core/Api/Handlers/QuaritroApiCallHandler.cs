/*
 * Innermost handler of the request chain. It resolves the TApi client and configures it from the
 * context: exception factory, timeout, request id, language and credentials. It then runs
 * ctx.Execute on a thread-pool thread and stores the result. HTTP responses of 400 or above become
 * ApiException with the status, the joined error text and the X-WmResultCode value if that header
 * is present.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using Api.Core.Handlers;
using IO.Swagger.Client;
using TelleTix.Core.Ioc;
using RestSharp.Portable;

namespace TelleTix.Core.Api.Handlers
{
	public class QuaritroApiCallHandler : IApiRequestHandler
	{
		private const string WmStatusCodeHeader = "X-WmResultCode";

		private readonly IApiSerializer _serializer;

		public QuaritroApiCallHandler(IApiSerializer serializer)
		{
			_serializer = serializer;
		}

		public async Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx)
			where TApi : class
		{
			var api = Resolver.Resolve<TApi>();
			ConfigureApi(api, ctx);

			var result = await Task.Run(() => ctx.Execute(api)).ConfigureAwait(false);
			ctx.Result = result;
		}

		private void ConfigureApi<TResult, TApi>(TApi api, ApiRequestContext<TResult, TApi> ctx)
		{
			// Clients that do not implement IApiAccessor run with no settings from the context.
			IApiAccessor apiAccessor = api as IApiAccessor;
			if (apiAccessor != null)
			{
				apiAccessor.ExceptionFactory = ExceptionFactory;

				Configuration config = apiAccessor.Configuration;

				// Zero or a negative value leaves the client's existing timeout.
				if (ctx.CustomTimeoutMs > 0)
				{
					config.Timeout = TimeSpan.FromMilliseconds(ctx.CustomTimeoutMs);
				}

				if (!string.IsNullOrEmpty(ctx.RequestId))
				{
					config.DefaultHeader["X-Request-Id"] = ctx.RequestId;
				}

				config.DefaultHeader["X-Language"] = ctx.Culture;

				var ud = ctx.UserData;
				if (ud != null)
				{
					SetAuthData(config, ud);
				}
			}
		}

		private static void SetAuthData(Configuration c, global::Api.Core.UserData ud)
		{
			// Exactly one credential slot is filled and the other is cleared: "Bearer" uses
			// AccessToken, and every other type uses the "Token" API key.
			if (ud.TokenType == "Bearer")
			{
				c.ApiKey["Token"] = null;
				c.AccessToken = ud.OAuthToken;
			}
			else
			{
				c.AccessToken = null;
				c.ApiKey["Token"] = ud.OAuthToken;
			}
		}

		/// <summary>
		/// Empty content is returned as it is. Otherwise the body is read as a string-to-string map
		/// and its values are joined one per line, so {"a":"x","b":"y"} gives "x\ny\n". Any failure
		/// falls back to the raw content.
		/// </summary>
		private string GetErrorText(IRestResponse response)
		{
			string result;
			try
			{
				if (string.IsNullOrEmpty(response.Content))
				{
					return response.Content;
				}

				var strings = _serializer.Deserialize<System.Collections.Generic.Dictionary<string, string>>(response);

				StringBuilder sb = new StringBuilder();
				foreach (var s in strings)
				{
					sb.AppendLine(s.Value);
				}

				result = sb.ToString();
			}
			catch
			{
				return response.Content;
			}

			return result;
		}

		private Exception ExceptionFactory(string methodName, IRestResponse response)
		{
			int statusCode = (int)response.StatusCode;

			// Statuses below 400 return null, so no exception is raised.
			if (statusCode >= 400)
			{
				var apiException = new ApiException(statusCode, GetErrorText(response));

				if (response.Headers.Contains(WmStatusCodeHeader))
				{
					apiException.WmStatusCode = int.Parse(response.Headers.GetValues(WmStatusCodeHeader).First());
				}

				return apiException;
			}

			return null;
		}

	}
}
