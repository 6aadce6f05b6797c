using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Credits
{
	/// <summary>
	/// Takes the same TalvoTorWebModelsWmDebtCreateCreditModel type as CreateCreditRequest and
	/// returns an agreement model for it.
	/// </summary>
	public class GetCreditAgreementRequest : ApiRequestContext<TalvoTorWebModelsWmDebtAgreementModel, IWmDebtCreditsApi>, IRetriableRequest
    {
        public GetCreditAgreementRequest(TalvoTorWebModelsWmDebtCreateCreditModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsWmDebtAgreementModel> Execute(IWmDebtCreditsApi api)
        {
            return api.WmDebtCreditsGetAgreementAsync(Model);
        }

        public TalvoTorWebModelsWmDebtCreateCreditModel Model { get; set; }
    }
}
