/*
 * Pages through an event's discussion starting from an edge entry, in a chosen direction. It
 * returns a list of discussion entries and is marked retriable.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core.CaldeTor;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetDiscussionRequest : 
        ApiRequestContext<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>, ICaldeTorApi>, IRetriableRequest
    {
        public int EventId { get; set; }
        public int Count { get; set; }
        public int EdgeId { get; set; }
        /// <summary>
        /// Defaults to Down. Callers set it after construction to page the other way.
        /// </summary>
        public DiscussPagingDirection Dir { get; set; } = DiscussPagingDirection.Down;

        public GetDiscussionRequest(int eventId, int edgeId, int count)
        {
            EdgeId = edgeId;
            EventId = eventId;
            Count = count;
        }

        /// <summary>
        /// Dir is cast to int for the API. For example, a default request sends EventId, EdgeId,
        /// Count and the integer value of DiscussPagingDirection.Down.
        /// </summary>
        public override Task<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> Execute(ICaldeTorApi api) =>
            api.CaldeTorGetDiscussionAsync(EventId, EdgeId, Count, (int)Dir);
    }
}
