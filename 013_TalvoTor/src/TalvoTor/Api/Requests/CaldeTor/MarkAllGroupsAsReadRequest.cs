/*
 * Sends the parameterless mark-groups-as-read call; the request has no result value.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class MarkAllGroupsAsReadRequest : ApiRequestContext<ICaldeTorApi>
	{
		public override Task ExecuteImpl(ICaldeTorApi api)
		{
			return api.CaldeTorMarkGroupsAsReadAsync();
		}
	}
}
