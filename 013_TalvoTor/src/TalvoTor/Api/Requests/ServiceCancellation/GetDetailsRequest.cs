/*
 * Fetches service cancellation details with no parameters. The details model comes back exactly as
 * the client returns it.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsServiceCancellationDetailsModel;

namespace TalvoTor.Api.Requests.ServiceCancellation
{
	public class GetDetailsRequest : ApiRequestContext<Result, IServiceCancellationApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IServiceCancellationApi api)
		{
			return api.ServiceCancellationGetDetailsAsync ();
		}
		#endregion
	}
}
