/*
 * Marks one CaldeTor group as read by forwarding the group string given to the constructor; no
 * result is returned.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class MarkGroupAsReadRequest : ApiRequestContext<ICaldeTorApi>
	{
		public MarkGroupAsReadRequest(string group)
		{
			Group = group;
		}

		public string Group { get; set; }

		public override Task ExecuteImpl(ICaldeTorApi api)
		{
			return api.CaldeTorMarkGroupAsReadAsync(Group);
		}
	}
}
