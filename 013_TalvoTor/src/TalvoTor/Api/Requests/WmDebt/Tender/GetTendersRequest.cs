/*
 * Fetches the tenders of one credit operation type, sent as the enum's integer value, and returns
 * the GetTendersModel wrapper.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TalvoTor.Api.Core.WmDebt;

namespace TalvoTor.Api.Requests.WmDebt.Tender
{
	public class GetTendersRequest : ApiRequestContext<TalvoTorWebModelsWmDebtGetTendersModel, IWmDebtTenderApi>, IRetriableRequest
	{
        public CreditOperationTypes Type { get; set; }

		public GetTendersRequest(CreditOperationTypes type)
		{
			Type = type;
		}

		public override Task<TalvoTorWebModelsWmDebtGetTendersModel> Execute(IWmDebtTenderApi api)
		{
			return api.WmDebtTenderGetTendersAsync((int)Type);
		}
	}
}
