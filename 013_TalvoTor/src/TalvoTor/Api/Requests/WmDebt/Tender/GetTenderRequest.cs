/*
 * Fetches one debt tender by integer id from the WmDebt tender API and returns the task to the
 * caller without awaiting it.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Tender
{
	public class GetTenderRequest : ApiRequestContext<TalvoTorWebModelsWmDebtDebtTender, IWmDebtTenderApi>, IRetriableRequest
	{
		public int Id { get; set; }

		public GetTenderRequest(int id)
		{
			Id = id;
		}

		public override Task<TalvoTorWebModelsWmDebtDebtTender> Execute(IWmDebtTenderApi api)
		{
			return api.WmDebtTenderGetTenderAsync(Id);
		}
	}
}
