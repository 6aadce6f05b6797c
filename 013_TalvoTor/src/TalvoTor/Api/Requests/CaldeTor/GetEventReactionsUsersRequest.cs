/*
 * Requests the list of users who left a given reaction on an event and returns the CaldeTor
 * reaction-users view model.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TalvoTor.Api.Core.CaldeTor;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetEventReactionsUsersRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorReactionUsersViewModel, ICaldeTorApi>, IRetriableRequest
	{
		public int EventId { get; set; }
		public UserReactionType Reaction { get; }

		public GetEventReactionsUsersRequest(int eventId, UserReactionType reaction)
		{
			EventId = eventId;
			Reaction = reaction;
		}

		public override Task<TalvoTorWebModelsCaldeTorReactionUsersViewModel> Execute(ICaldeTorApi api)
		{
			// The reaction is sent as the enum's underlying integer, so renumbering
			// UserReactionType members changes what the server receives.
			return api.CaldeTorGetEventReactionUsersAsync(EventId, (int)Reaction);
		}
	}
}
