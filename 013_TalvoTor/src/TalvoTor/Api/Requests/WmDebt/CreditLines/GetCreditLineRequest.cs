/*
 * Fetches the credit line of one operation type for a wmid.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TalvoTor.Api.Core.WmDebt;

namespace TalvoTor.Api.Requests.WmDebt.CreditLines
{
	/// <summary>
	/// Wmid comes from the WmidApiRequest base, which receives the constructor's wmid argument.
	/// </summary>
	public class GetCreditLineRequest : WmidApiRequest<TalvoTorWebModelsWmDebtCreditLine, IWmDebtCreditLinesApi>, IRetriableRequest
	{
		public CreditOperationTypes Type { get; set; }

		public GetCreditLineRequest(string wmid, CreditOperationTypes type)
			: base(wmid)
		{
			Type = type;
		}

		public override Task<TalvoTorWebModelsWmDebtCreditLine> Execute(IWmDebtCreditLinesApi api)
		{
			// The operation type is sent as an integer.
			return api.WmDebtCreditLinesGetCreditLineAsync(Wmid, (int)Type);
		}
	}
}
