/*
 * Initiates a credit from a create-credit model and returns an InitiateCreditLineResult;
 * GetCreditAgreementRequest accepts the same model type.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Credits
{
	public class CreateCreditRequest : ApiRequestContext<TalvoTorWebModelsWmDebtInitiateCreditLineResult, IWmDebtCreditsApi>, IRetriableRequest
    {
		public CreateCreditRequest(TalvoTorWebModelsWmDebtCreateCreditModel model)
        {
			Model = model;
		}

        public override Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> Execute(IWmDebtCreditsApi api)
        {
            return api.WmDebtCreditsCreateCreditAsync(Model);
        }

		public TalvoTorWebModelsWmDebtCreateCreditModel Model { get; set; }
	}
}
