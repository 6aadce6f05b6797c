/*
 * Fetches one CaldeTor group by its string id; the constructor stores the id and Execute forwards
 * it to the API client.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetGroupRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorGroupViewModel, ICaldeTorApi>, IRetriableRequest
	{
		public string GroupId { get; set; }

		public GetGroupRequest(string groupId)
		{
			GroupId = groupId;
        }

		public override Task<TalvoTorWebModelsCaldeTorGroupViewModel> Execute(ICaldeTorApi api)
		{
			return api.CaldeTorGetGroupAsync(GroupId);
		}
	}
}
