/*
 * Completes a service cancellation operation identified by its Guid. The request yields no value
 * and finishes when the client call finishes.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.ServiceCancellation
{
	public class CompleteRequest : ApiRequestContext<IServiceCancellationApi>
	{
		public Guid OperationId { get; set; }

		public CompleteRequest (Guid operationId)
		{
			OperationId = operationId;
		}

		#region implemented abstract members of ApiRequestContext
		public override Task ExecuteImpl (IServiceCancellationApi api)
		{
			return api.ServiceCancellationCompleteAsync (OperationId);
		}
		#endregion
	}
}
