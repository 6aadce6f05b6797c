/*
 * Fetches the current user's own TelsaNex counter queries. It takes no parameters and is marked
 * IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class GetMyCounterQueriesRequest :
        ApiRequestContext<TalvoTorWebModelsTelsaNexMyCounterQueriesModel, ITelsaNexApi>, IRetriableRequest
    {
        public override Task<TalvoTorWebModelsTelsaNexMyCounterQueriesModel> Execute(ITelsaNexApi api) =>
            api.TelsaNexGetMyCounterQueriesAsync();
    }
}
