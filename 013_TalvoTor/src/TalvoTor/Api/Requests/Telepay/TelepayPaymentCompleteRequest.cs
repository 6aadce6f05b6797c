/*
 * Completes a Telepay frontend payment by operation id. The id is handed to the
 * OperationIdApiRequest base constructor, and Execute reads it back from the inherited OperationId
 * property.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using App.Utils;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
	public class TelepayPaymentCompleteRequest: OperationIdApiRequest<TalvoTorWebModelsTelepayPaymentRequestResult, ITelepayFrontendApi>
	{
		public TelepayPaymentCompleteRequest (Guid operationId): base (operationId)
		{
		}

		#region implemented abstract members of ApiRequestContext

		public override Task<TalvoTorWebModelsTelepayPaymentRequestResult> Execute (ITelepayFrontendApi api)
		{
			return api.TelepayFrontendCompleteAsync (OperationId);
		}
		#endregion
	}
}
