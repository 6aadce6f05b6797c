/*
 * Fetches one page of an event's pinned discussion items. It is marked IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetDiscussionPinnedListRequest
        : ApiRequestContext<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel, ICaldeTorApi>, IRetriableRequest
    {
        public int EventId { get; set; }
        public int Count { get; set; }
        public int Page { get; set; } 
        /// <summary>
        /// Not set by the constructor, so it stays false unless the caller assigns it before the
        /// request executes.
        /// </summary>
        public bool Desc { get; set; }

        public GetDiscussionPinnedListRequest(int eventId, int page, int count)
        {
            Page = page;
            EventId = eventId;
            Count = count;
        }
        
        /// <summary>
        /// Sends EventId, Page, Count and Desc in that order. Note that the constructor takes page
        /// before count.
        /// </summary>
        public override Task<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel> Execute(ICaldeTorApi api) =>
            api.CaldeTorGetDiscussionPinnedListAsync(EventId, Page, Count, Desc);
    }
}
