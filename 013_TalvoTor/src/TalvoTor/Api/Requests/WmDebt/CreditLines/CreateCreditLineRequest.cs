/*
 * Starts creation of a credit line from a create model and returns the initiate result; Model is
 * the only input and is passed unchanged to the generated client.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.CreditLines
{
	public class CreateCreditLineRequest : ApiRequestContext<TalvoTorWebModelsWmDebtInitiateCreditLineResult, IWmDebtCreditLinesApi>, IRetriableRequest
	{
		public override Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> Execute(IWmDebtCreditLinesApi api)
		{
			return api.WmDebtCreditLinesCreateCreditLineAsync(Model);
		}

		public TalvoTorWebModelsWmDebtCreateCreditLineModel Model { get; set; }

		public CreateCreditLineRequest(TalvoTorWebModelsWmDebtCreateCreditLineModel model)
		{
			Model = model;
		}
	}
}
