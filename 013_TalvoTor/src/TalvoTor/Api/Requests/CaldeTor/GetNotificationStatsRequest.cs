/*
 * Fetches CaldeTor notification statistics with a parameterless API call, so every instance issues
 * the same request.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class GetNotificationStatsRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorNotificationStatsModel, ICaldeTorApi>, IRetriableRequest
	{
		public override Task<TalvoTorWebModelsCaldeTorNotificationStatsModel> Execute(ICaldeTorApi api)
		{
			return api.CaldeTorGetNotificationStatsAsync();
		}
	}
}
