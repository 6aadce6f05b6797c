/*
 * Contract for a handler applied asynchronously to any typed request context.
 */
using System.Threading.Tasks;

namespace Api.Core.Handlers
{
    public interface IApiRequestHandler
    {
        Task Apply<TResult, TApi>(ApiRequestContext<TResult,TApi> ctx) where TApi : class;
    }
}
