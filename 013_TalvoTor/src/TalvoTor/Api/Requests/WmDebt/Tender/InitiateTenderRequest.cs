/*
 * Initiates a new tender from a create-tender model, the same model type GetTenderAgreementRequest
 * takes, and returns an InitiateCreditLineResult.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Tender
{
	public class InitiateTenderRequest : ApiRequestContext<TalvoTorWebModelsWmDebtInitiateCreditLineResult, IWmDebtTenderApi>, IRetriableRequest
	{
		public InitiateTenderRequest(TalvoTorWebModelsWmDebtCreateTenderModel model)
		{
			Model = model;
		}

		public override Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> Execute(IWmDebtTenderApi api)
		{
			return api.WmDebtTenderInitiateTenderAsync(Model);
		}

		public TalvoTorWebModelsWmDebtCreateTenderModel Model { get; set; }
	}
}
