/*
 * Fetches the current security state from the security-state API with no parameters and returns it
 * unchanged; marked IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.SecurityState
{
	public class GetSecurityStateRequest : ApiRequestContext<global::IO.Swagger.Model.TalvoTorWebModelsSecurityState, ISecurityStateApi>, IRetriableRequest
	{
		public override Task<TalvoTorWebModelsSecurityState> Execute(ISecurityStateApi api)
		{
			return api.SecurityStateGetAsync();
		}
	}
}
