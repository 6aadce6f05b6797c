/*
 * Initiates a Telepay frontend payment from an initiate model and returns an initiate-transaction
 * result. It takes no operation id, unlike the complete and details requests that build on
 * OperationIdApiRequest.
 */
using System.Threading.Tasks;

using Api.Core;

using App.Utils;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult;

namespace TalvoTor.Api.Requests.Telepay
{
	public class TelepayPaymentInitiateRequest : ApiRequestContext<Result, ITelepayFrontendApi>
	{
		public TalvoTorWebModelsTelepayInitiateFrontendPaymentModel Model { get; set; }

		public TelepayPaymentInitiateRequest (TalvoTorWebModelsTelepayInitiateFrontendPaymentModel model)
		{
			Model = model;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (ITelepayFrontendApi api)
		{
			return api.TelepayFrontendInitiateAsync (Model);
		}
		#endregion
	}
}
