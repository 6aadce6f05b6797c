/*
 * Fetches order details for an operation id held by the base class and returns a payment status
 * result, the same type that TelepayNextFormRequest returns.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
	public class TelepayPaymentGetOrderDetailsRequest : OperationIdApiRequest<TalvoTorWebModelsTelepayPaymentStatusResult, ITelepayFrontendApi>, IRetriableRequest
	{
		public TelepayPaymentGetOrderDetailsRequest (Guid operationId): base (operationId)
		{
		}

		#region implemented abstract members of ApiRequestContext

		public override Task<TalvoTorWebModelsTelepayPaymentStatusResult> Execute (ITelepayFrontendApi api)
		{
			return api.TelepayFrontendGetDetailsAsync (OperationId);
		}
		#endregion
	}
}
