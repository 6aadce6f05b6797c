/*
 * Fetches the list of payments for one credit, identified by the integer Id, through the WmDebt
 * credits API.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Credits
{
	public class GetCreditPaymentsRequest : ApiRequestContext<List<TalvoTorWebModelsWmDebtCreditPayment>, IWmDebtCreditsApi>, IRetriableRequest
    {
		public int Id { get; set; }

		public GetCreditPaymentsRequest(int id)
        {
			Id = id;
        }

		public override Task<List<TalvoTorWebModelsWmDebtCreditPayment>> Execute(IWmDebtCreditsApi api)
		{
			return api.WmDebtCreditsGetCreditPaymentsAsync(Id);
		}
	}
}
