/*
 * Holds an exchange operation id and, when executed, asks the exchange API to complete that
 * operation, returning no result.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests
{
	public class ExchangeCompleteRequest : ApiRequestContext<IExchangeApi>
	{
		public Guid OperationId { get; set; }

		public ExchangeCompleteRequest(Guid operationId)
		{
			OperationId = operationId;
		}

		public override Task ExecuteImpl(IExchangeApi api)
		{
			return api.ExchangeCompleteAsync(OperationId);
		}
	}
}
