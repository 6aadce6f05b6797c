/*
 * Marks a set of discussions within an event as read in one call, and skips the API call entirely
 * when there is nothing to mark.
 */
using Api.Core;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using System.Linq;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class MarkDiscussionReadRequest : ApiRequestContext<ICaldeTorApi>
	{
		public MarkDiscussionReadRequest(int eventId, int[] discussIds)
		{
			EventId = eventId;
			DiscussIds = discussIds;
		}

		public int EventId { get; set; }
		public int[] DiscussIds { get; set; }

		public override Task ExecuteImpl(ICaldeTorApi api)
		{
			// An empty array returns an already completed task; DiscussIds must not be null,
			// because Length is read first.
			if (DiscussIds.Length == 0)
				return Task.CompletedTask;

			return api.CaldeTorMarkDiscussionReadAsync(EventId, DiscussIds.ToList());
		}
	}
}
