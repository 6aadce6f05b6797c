/*
 * Fetches one WmDebt credit by integer id; the constructor stores the id and Execute forwards it
 * unchanged.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Credits
{
	public class GetCreditRequest : ApiRequestContext<TalvoTorWebModelsWmDebtCredit, IWmDebtCreditsApi>, IRetriableRequest
    {
		public GetCreditRequest(int id)
		{
			Id = id;
		}

		public int Id { get; set; }

		public override Task<TalvoTorWebModelsWmDebtCredit> Execute(IWmDebtCreditsApi api)
		{
			return api.WmDebtCreditsGetCreditAsync(Id);
		}
	}
}
