/*
 * Fetches frontend payment details for an operation id held by the OperationIdApiRequest base
 * class. It differs from the order-details request by calling the payment-details endpoint and
 * returning the frontend payment details model.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
	public class TelepayPaymentGetDetailsRequest : OperationIdApiRequest<TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel, ITelepayFrontendApi>, IRetriableRequest
	{
		public TelepayPaymentGetDetailsRequest (Guid operationId): base (operationId)
		{
		}

		#region implemented abstract members of ApiRequestContext

		public override Task<TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel> Execute (ITelepayFrontendApi api)
		{
			return api.TelepayFrontendGetPaymentDetailsAsync (OperationId);
		}
		#endregion
	}
}
