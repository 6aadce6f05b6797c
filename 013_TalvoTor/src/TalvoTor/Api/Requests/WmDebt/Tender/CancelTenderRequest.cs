/*
 * Rejects a tender by id for CorrWmid; the API method invoked is WmDebtTenderRejectTenderAsync,
 * and no result is returned.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Tender
{
	public class CancelTenderRequest : ApiRequestContext<IWmDebtTenderApi>, IRetriableRequest
	{
		public int TenderId { get; set; }
		public string CorrWmid { get; set; }

		public CancelTenderRequest(int id, string corrWmid)
		{
			TenderId = id;
			CorrWmid = corrWmid;
		}

		public override Task ExecuteImpl(IWmDebtTenderApi api)
		{
			return api.WmDebtTenderRejectTenderAsync(TenderId, CorrWmid);
		}
	}
}
