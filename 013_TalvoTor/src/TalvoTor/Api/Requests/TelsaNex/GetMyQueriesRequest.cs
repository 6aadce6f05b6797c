using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core.TelsaNex;

namespace TalvoTor.Api.Requests.TelsaNex
{
    /// <summary>
    /// Fetches the current user's TelsaNex queries, optionally filtered by purse type and by state.
    /// It is marked IRetriableRequest.
    /// </summary>
    public class GetMyQueriesRequest
        : ApiRequestContext<TalvoTorWebModelsTelsaNexMyQueriesModel, ITelsaNexApi>, IRetriableRequest
    {
        public int? PurseType { get;set; }
        
        public QueryTypes? State { get; set; }
        
        public GetMyQueriesRequest(int purseType)
        {
            PurseType = purseType;
        }

        /// <summary>
        /// Leaves PurseType and State null, so the unfiltered endpoint is used.
        /// </summary>
        public GetMyQueriesRequest() { }

        /// <summary>
        /// If PurseType has a value, the _0 endpoint gets that value. Otherwise the other endpoint
        /// gets null. In both cases State is sent as its integer value, or null when unset. For
        /// example, PurseType 3 with no State calls the _0 endpoint with 3 and null.
        /// </summary>
        public override Task<TalvoTorWebModelsTelsaNexMyQueriesModel> Execute(ITelsaNexApi api)
        {
            var q = PurseType.HasValue
                ? api.TelsaNexGetMyQueries_0Async(PurseType.Value,
                    State.HasValue ? (int?) State : null)
                : api.TelsaNexGetMyQueriesAsync(
                    null, State.HasValue ? (int?) State : null);
            return q;
        }
    }
}
