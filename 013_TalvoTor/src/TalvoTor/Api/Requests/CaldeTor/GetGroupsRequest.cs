/*
 * Fetches the list of CaldeTor groups.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetGroupsRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorGroupsModel, ICaldeTorApi>, IRetriableRequest
	{
		/// <summary>
		/// Read-only and initialized to null, so this request never sends a search filter.
		/// </summary>
		public string Search { get; } = null;

		public override Task<TalvoTorWebModelsCaldeTorGroupsModel> Execute(ICaldeTorApi api)
		{
			return api.CaldeTorGetGroupsAsync(Search);
		}
	}
}
