/*
 * Starts an automate loan from the same request model the agreement request uses, returning the
 * API's credit line initiation result without local processing.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmDebt.Automate
{
    public class InitiateAutomateLoanRequest : ApiRequestContext<TalvoTorWebModelsWmDebtInitiateCreditLineResult, IWmDebtAutomateApi>, IRetriableRequest
    {
        public InitiateAutomateLoanRequest(TalvoTorWebModelsWmDebtAutomateLoanRequestModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> Execute(IWmDebtAutomateApi api)
        {
            return api.WmDebtAutomateInitiateAutomateLoanAsync(Model);
        }

        public TalvoTorWebModelsWmDebtAutomateLoanRequestModel Model { get; set; }
    }
}
