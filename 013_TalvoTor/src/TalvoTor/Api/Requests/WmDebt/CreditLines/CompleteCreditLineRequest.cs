/*
 * Finishes a credit line operation by sending a confirm model for an operation Guid through
 * WmDebtCreditLinesConfirmCreditLineAsync; unlike ConfirmCreditRequest and ConfirmTenderRequest,
 * it sets no CustomTimeoutMs.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.CreditLines
{
	public class CompleteCreditLineRequest : ApiRequestContext<IWmDebtCreditLinesApi>
	{
		public CompleteCreditLineRequest(Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
		{
			OperationId = operationId;
			Model = model;
		}

		public Guid OperationId { get; set; }
		public TalvoTorWebModelsWmDebtDebtConfirmModel Model { get; set; }

		public override Task ExecuteImpl(IWmDebtCreditLinesApi api)
		{
			return api.WmDebtCreditLinesConfirmCreditLineAsync(OperationId, Model);
		}
	}
}
