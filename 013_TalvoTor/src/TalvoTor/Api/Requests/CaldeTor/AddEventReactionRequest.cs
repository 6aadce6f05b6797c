/*
 * Wraps the CaldeTor call that adds a user reaction to an event. It is marked IRetriableRequest,
 * and the server returns the updated event view model.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core.CaldeTor;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class AddEventReactionRequest
        : ApiRequestContext<TalvoTorWebModelsCaldeTorEventViewModel, ICaldeTorApi>, IRetriableRequest
    {
        public int EventId { get; set; }
        public UserReactionType Reaction { get; }

        public AddEventReactionRequest(int eventId, UserReactionType reaction)
        {
            EventId = eventId;
            Reaction = reaction;
        }
        
        /// <summary>
        /// Execute returns the event view model from the API rather than a bare Task. Reaction is
        /// converted to its integer code.
        /// </summary>
        public override Task<TalvoTorWebModelsCaldeTorEventViewModel>
            Execute(ICaldeTorApi api) =>
            api.CaldeTorAddEventReactionAsync(EventId, (int)Reaction);
    }
}
