/*
 * Fetches the discussion entries around a given comment of an event, limited by a count. It is
 * marked IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetDiscussionNeighborsRequest : 
        ApiRequestContext<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>, ICaldeTorApi>, IRetriableRequest
    {
        public int EventId { get; set; }
        public int Count { get; set; }

        /// <summary>
        /// Set from the constructor's edgeId argument and sent as the reference comment.
        /// </summary>
        public int CommentId  { get; set; }
        
        public GetDiscussionNeighborsRequest(int eventId, int edgeId, int count)
        {
            CommentId = edgeId;
            EventId = eventId;
            Count = count;
        }
        
        /// <summary>
        /// The arguments go in the order EventId, CommentId, Count, even though the constructor
        /// takes eventId, edgeId, count.
        /// </summary>
        public override Task<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>
            Execute(ICaldeTorApi api) =>
            api.CaldeTorGetDiscussionNeighborsAsync(EventId, CommentId, Count);
    }
}
