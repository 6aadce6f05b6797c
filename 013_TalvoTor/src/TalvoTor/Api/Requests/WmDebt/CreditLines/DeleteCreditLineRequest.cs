/*
 * Deletes the credit line of the given operation type for a wmid and returns no result.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;
using TalvoTor.Api.Core.WmDebt;

namespace TalvoTor.Api.Requests.WmDebt.CreditLines
{
	public class DeleteCreditLineRequest : ApiRequestContext<IWmDebtCreditLinesApi>, IRetriableRequest
	{
		public string Wmid { get; set; }
		public CreditOperationTypes Type { get; set; }

		public DeleteCreditLineRequest(string wmid, CreditOperationTypes type)
		{
			Wmid = wmid;
			Type = type;
		}

		public override Task ExecuteImpl(IWmDebtCreditLinesApi api)
		{
			// CreditOperationTypes is sent as its underlying integer value.
			return api.WmDebtCreditLinesDeleteCreditLineAsync(Wmid, (int)Type);
		}
	}
}
