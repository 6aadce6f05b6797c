/*
 * Posts a new comment to an event's discussion and returns the created discussion entry. It is not
 * marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class CreateDiscussionCommentRequest
        : ApiRequestContext<TalvoTorWebModelsCaldeTorDiscussDataViewModel, ICaldeTorApi>
    {
        /// <summary>
        /// Holds the comment payload, which is passed through to the API unchanged.
        /// </summary>
        public TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel Model { get; set; }
        public int EventId { get; set; }

        public CreateDiscussionCommentRequest(
            int eventId,
            TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel model)
        {
            EventId = eventId;
            Model = model;
        }
        
        /// <summary>
        /// EventId names the event whose discussion receives Model.
        /// </summary>
        public override Task<TalvoTorWebModelsCaldeTorDiscussDataViewModel>
            Execute(ICaldeTorApi api) =>
            api.CaldeTorCreateDiscussionCommentAsync(EventId, Model);
    }
}
