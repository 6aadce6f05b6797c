/*
 * Confirms a pending credit operation identified by a Guid with a confirm model; it widens its
 * timeout and does not implement IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Credits
{
	public class ConfirmCreditRequest : ApiRequestContext<IWmDebtCreditsApi>
    {
        /// <summary>
        /// Sets CustomTimeoutMs to 60 * 1000 = 60 000 ms, i.e. 60 seconds, before storing the
        /// operation id and the model.
        /// </summary>
        public ConfirmCreditRequest(Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            // Длительный запрос
            CustomTimeoutMs = 60 * 1000;

            OperationId = operationId;
            Model = model;
        }

        public Guid OperationId { get; set; }
        public TalvoTorWebModelsWmDebtDebtConfirmModel Model { get; set; }

		public override Task ExecuteImpl(IWmDebtCreditsApi api)
		{
			return api.WmDebtCreditsConfirmCreditAsync(OperationId, Model);
		}
	}
}
