/*
 * Loads feed items for an event id and a count, choosing between the general feed endpoint and the
 * group feed endpoint depending on whether a group is set.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;
using TalvoTor.Api.Core.CaldeTor;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetFeedRequest : ApiRequestContext<List<TalvoTorWebModelsCaldeTorFeedItemModel>, ICaldeTorApi>, IRetriableRequest
	{
		/// <summary>
		/// Read-only with an initializer, so every request pages in the Down direction; it is sent
		/// as its integer value.
		/// </summary>
		public FeedInputPagingDirection Dir { get; } = FeedInputPagingDirection.Down;
		public int EventId { get; set; }
		public int Count { get; set; }
		public string Group { get; set; }
		/// <summary>
		/// Set only through the property, and used only on the non-group path.
		/// </summary>
		public string Wmid { get; set; }

		public GetFeedRequest(int eventId, int count)
		{
			EventId = eventId;
			Count = count;
		}

		public GetFeedRequest(int eventId, int count, string group)
			: this(eventId, count)
		{
			Group = group;
		}

		public override Task<List<TalvoTorWebModelsCaldeTorFeedItemModel>> Execute(ICaldeTorApi api)
		{
			// A null or empty Group selects the general feed, e.g. new GetFeedRequest(5, 20, "")
			// behaves like new GetFeedRequest(5, 20); any other value calls the group endpoint,
			// and Wmid is then not sent.
			if (string.IsNullOrEmpty(Group))
				return api.CaldeTorGetFeedAsync(EventId, Count, (int)Dir, Wmid);
			else
				return api.CaldeTorGetFeedByGroupAsync(EventId, Count, (int)Dir, Group);
		}
	}
}
