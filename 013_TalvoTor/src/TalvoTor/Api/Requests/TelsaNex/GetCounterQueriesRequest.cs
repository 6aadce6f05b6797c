/*
 * Fetches the counter queries for one TelsaNex query id. The request is marked IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class GetCounterQueriesRequest : ApiRequestContext<TalvoTorWebModelsTelsaNexCounterQueriesModel, ITelsaNexApi>, IRetriableRequest
    {
        public int Id {get;set;}

        public GetCounterQueriesRequest(int id)
        {
            Id = id;
        }

        /// <summary>
        /// Returns the counter-queries model the API produces for Id.
        /// </summary>
        public override Task<TalvoTorWebModelsTelsaNexCounterQueriesModel> Execute(ITelsaNexApi api) =>
            api.TelsaNexGetCounterQueriesAsync(Id);
    }
}
