/*
 * Fetches the agreement for an automate loan described by the request model. Execute forwards the
 * model to the automate tender agreement endpoint and returns the agreement model unchanged.
 * InitiateAutomateLoanRequest uses the same model type.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmDebt.Automate
{
    public class GetAutomateLoanAgreementRequest : ApiRequestContext<TalvoTorWebModelsWmDebtAgreementModel, IWmDebtAutomateApi>, IRetriableRequest
    {
        public GetAutomateLoanAgreementRequest(TalvoTorWebModelsWmDebtAutomateLoanRequestModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsWmDebtAgreementModel> Execute(IWmDebtAutomateApi api)
        {
            return api.WmDebtAutomateGetAutomateTenderAgreementAsync(Model);
        }

        public TalvoTorWebModelsWmDebtAutomateLoanRequestModel Model { get; set; }
    }
}
