/*
 * Fetches a list of CaldeTor notifications by sending an event id and a count.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetNotificationsRequest : ApiRequestContext<List<TalvoTorWebModelsCaldeTorNotificationViewModel>, ICaldeTorApi>, IRetriableRequest
	{
		public int EventId { get; set; }
		public int Count { get; set; }
		
		public GetNotificationsRequest(int eventId, int count)
		{
			EventId = eventId;
			Count = count;
		}

		public override Task<List<TalvoTorWebModelsCaldeTorNotificationViewModel>> Execute(ICaldeTorApi api)
		{
			// The third argument is always null, and this class exposes no way to set it.
			return api.CaldeTorGetNotificationsAsync(EventId, Count, null);
		}
	}
}
