/*
 * Starts a service cancellation and returns an initiate-transaction result, the same type that
 * TelepayPaymentInitiateRequest returns.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult;

namespace TalvoTor.Api.Requests.ServiceCancellation
{
	public class InitiateRequest : ApiRequestContext<Result, IServiceCancellationApi>
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IServiceCancellationApi api)
		{
			return api.ServiceCancellationInitiateAsync ();
		}
		#endregion
	}
}
