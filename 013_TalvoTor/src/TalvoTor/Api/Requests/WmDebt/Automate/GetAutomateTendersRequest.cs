/*
 * Parameterless request returning the automate tenders task directly; the result is a single
 * tenders model rather than a list.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmDebt.Automate
{
    public class GetAutomateTendersRequest : ApiRequestContext<TalvoTorWebModelsWmDebtGetTendersModel, IWmDebtAutomateApi>, IRetriableRequest
    {
        public override Task<TalvoTorWebModelsWmDebtGetTendersModel> Execute(IWmDebtAutomateApi api)
        {
            return api.WmDebtAutomateGetAutomateTendersAsync();
        }
    }
}
