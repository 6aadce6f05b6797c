/*
 * Confirms an automate loan operation identified by a Guid, sending a confirm model; the Task from
 * ExecuteImpl carries no result value.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmDebt.Automate
{
    public class ConfirmAutomateLoanRequest : ApiRequestContext<IWmDebtAutomateApi>
    {
        public ConfirmAutomateLoanRequest(Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            // Sets a custom timeout of one minute: FromMinutes(1).TotalMilliseconds is 60000.0,
            // which is cast to 60000 ms.
            CustomTimeoutMs = (int) TimeSpan.FromMinutes(1).TotalMilliseconds;

            OperationId = operationId;
            Model = model;
        }

        public override Task ExecuteImpl(IWmDebtAutomateApi api)
        {
            return api.WmDebtAutomateConfirmAutomateLoanAsync(OperationId, Model);
        }

        public Guid OperationId { get; set; }

        public TalvoTorWebModelsWmDebtDebtConfirmModel Model { get; set; }
    }
}
