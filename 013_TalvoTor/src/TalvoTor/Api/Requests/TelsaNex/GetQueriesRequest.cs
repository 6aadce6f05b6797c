/*
 * Fetches the queries belonging to one TelsaNex id. The request is marked IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class GetQueriesRequest : ApiRequestContext<TalvoTorWebModelsTelsaNexQueriesModel, ITelsaNexApi>, IRetriableRequest
    {
        public int Id { get;set; }

        public GetQueriesRequest(int id)
        {
            Id = id;
        }

        /// <summary>
        /// Returns the queries model from the API for Id.
        /// </summary>
        public override Task<TalvoTorWebModelsTelsaNexQueriesModel> Execute(ITelsaNexApi api) =>
            api.TelsaNexGetQueriesAsync(Id);
    }
}
