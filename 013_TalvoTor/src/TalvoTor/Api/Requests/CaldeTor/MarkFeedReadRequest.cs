/*
 * Marks the feeds of several events as read in one batch call.
 */
using Api.Core;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using System.Linq;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class MarkFeedReadRequest : ApiRequestContext<ICaldeTorApi>
	{
		public MarkFeedReadRequest(int[] eventIds)
		{
			EventIds = eventIds;
		}

		public int[] EventIds { get; set; }

		public override Task ExecuteImpl(ICaldeTorApi api)
		{
			// With no ids the request completes at once without calling the API; a null array
			// would throw here.
			if (EventIds.Length == 0)
				return Task.CompletedTask;

			return api.CaldeTorMarkFeedReadAsync(EventIds.ToList());
		}
	}
}
