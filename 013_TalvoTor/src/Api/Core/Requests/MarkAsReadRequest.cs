/*
 * Marks several messages as read in one bulk call to the messages API.
 */
using System.Linq;
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;

namespace Api.Core.Requests
{
	public class MarkAsReadRequest : ApiRequestContext<IMessagesApi>
	{
		public long[] Ids { get; set; }

		public MarkAsReadRequest(long[] ids)
		{
			Ids = ids;
		}

		public override Task ExecuteImpl(IMessagesApi api)
		{
			// Each long id is narrowed to int and the ids are gathered into a list. A null Ids
			// array throws here, before any call.
			var ids = Ids.Select(x => (int)x).ToList();
			return api.MessagesBulkMarkAsReadAsync(ids);
		}
	}
}
