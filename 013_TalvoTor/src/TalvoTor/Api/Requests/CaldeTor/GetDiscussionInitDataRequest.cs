/*
 * Fetches the initial discussion data for one event by its id. The request is marked
 * IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetDiscussionInitDataRequest : 
        ApiRequestContext<TalvoTorWebModelsCaldeTorDiscussionInitDataModel, ICaldeTorApi>, IRetriableRequest
    {
        public int EventId { get; set; }

        public GetDiscussionInitDataRequest(int eventId)
        {
            EventId = eventId;
        }
        
        /// <summary>
        /// Returns the init data model produced by the API for EventId.
        /// </summary>
        public override Task<TalvoTorWebModelsCaldeTorDiscussionInitDataModel>
            Execute(ICaldeTorApi api) =>
            api.CaldeTorGetDiscussionInitDataAsync(EventId);
    }
}
