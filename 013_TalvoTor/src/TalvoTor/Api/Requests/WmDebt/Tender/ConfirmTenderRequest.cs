/*
 * Confirms a pending tender operation identified by a Guid with a confirm model, mirroring
 * ConfirmCreditRequest with the same timeout setup and no IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Tender
{
	public class ConfirmTenderRequest : ApiRequestContext<IWmDebtTenderApi>
    {
        /// <summary>
        /// The timeout is 60 * 1000 = 60 000 ms, i.e. one minute, and it is set before the other
        /// fields.
        /// </summary>
        public ConfirmTenderRequest(Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            // Длительный запрос
            CustomTimeoutMs = 60 * 1000;

            OperationId = operationId;
            Model = model;
        }

        public Guid OperationId { get; set; }
        public TalvoTorWebModelsWmDebtDebtConfirmModel Model { get; set; }

		public override Task ExecuteImpl(IWmDebtTenderApi api)
		{
			return api.WmDebtTenderConfirmTenderAsync(OperationId, Model);
		}
	}
}
