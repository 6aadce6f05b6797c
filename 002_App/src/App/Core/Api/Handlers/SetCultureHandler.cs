/*
 * Stamps each request context with the name of the settings' current culture before passing it on,
 * so the culture is read afresh for every request and a change applies from the next call.
 */
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Handlers;
using App.Core.Settings;

namespace App.Core.Api.Handlers
{
	public class SetCultureHandler : IApiRequestHandler
	{
		private readonly ICommonClientSettings _cs;
		private readonly IApiRequestHandler _inner;

		public SetCultureHandler(ICommonClientSettings cs, IApiRequestHandler inner)
		{
			_cs = cs;
			_inner = inner;
		}

		public Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx) where TApi : class
		{
			ctx.Culture = _cs.CurrentCulture.Name;
			return _inner.Apply(ctx);
		}
	}
}
