/*
 * Wraps one CaldeTor API call that fetches the viewers of a discussion, identified by a numeric
 * discussion id together with a group id string.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetDiscussionViewersRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorViewersViewModel, ICaldeTorApi>, IRetriableRequest
	{
		public int DiscussId { get; set; }
		public string GroupId { get; set; }

		public GetDiscussionViewersRequest(int discussId, string group)
		{
			DiscussId = discussId;
			GroupId = group;
		}

		public override Task<TalvoTorWebModelsCaldeTorViewersViewModel> Execute(ICaldeTorApi api)
		{
			// Both values are read only when Execute runs, so any change made to the properties
			// after construction is what gets sent.
			return api.CaldeTorGetDiscussionViewersAsync(DiscussId, GroupId);
		}
	}
}
