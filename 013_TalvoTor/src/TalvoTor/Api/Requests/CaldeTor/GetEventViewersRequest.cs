/*
 * Fetches the viewers of an event through the CaldeTor API, with an optional group.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetEventViewersRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorViewersViewModel, ICaldeTorApi>, IRetriableRequest
	{
		public int EventId { get; set; }
		/// <summary>
		/// Not set by the constructor, so it stays null unless assigned afterwards, and null is
		/// then passed as the group argument.
		/// </summary>
		public string GroupId { get; set; }

		public GetEventViewersRequest(int eventId)
		{
			EventId = eventId;
		}

		public override Task<TalvoTorWebModelsCaldeTorViewersViewModel> Execute(ICaldeTorApi api)
		{
			return api.CaldeTorGetEventViewersAsync(EventId, GroupId);
		}
	}
}
