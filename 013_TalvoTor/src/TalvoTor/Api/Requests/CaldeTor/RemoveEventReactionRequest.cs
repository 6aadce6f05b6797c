/*
 * Removes a reaction of a given type from an event and returns the event view model the API
 * responds with, whereas the discussion variant returns no result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TalvoTor.Api.Core.CaldeTor;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class RemoveEventReactionRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorEventViewModel, ICaldeTorApi>, IRetriableRequest
    {
        public int EventId { get; set; }
        public UserReactionType Reaction { get; }

        public RemoveEventReactionRequest(int eventId, UserReactionType reaction)
        {
            EventId = eventId;
            Reaction = reaction;
        }

        public override Task<TalvoTorWebModelsCaldeTorEventViewModel> Execute(ICaldeTorApi api)
        {
            // The enum is cast to int, so the value sent depends on the numbering of
            // UserReactionType.
            return api.CaldeTorRemoveEventReactionAsync(EventId, (int)Reaction);
        }
    }
}
