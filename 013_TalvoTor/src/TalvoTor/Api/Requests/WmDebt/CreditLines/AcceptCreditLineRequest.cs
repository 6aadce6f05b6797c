/*
 * Sends an accept-credit-line call for a wmid and an accept model, returning the same
 * InitiateCreditLineResult type that CreateCreditLineRequest and the tender initiation requests
 * return.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.CreditLines
{
	public class AcceptCreditLineRequest : ApiRequestContext<TalvoTorWebModelsWmDebtInitiateCreditLineResult, IWmDebtCreditLinesApi>, IRetriableRequest
    {
        /// <summary>
        /// Constructor order is wmid then model, which matches the argument order of the API call.
        /// </summary>
        public AcceptCreditLineRequest(string wmid, TalvoTorWebModelsWmDebtAcceptCreditLineModel model)
        {
            Model = model;
            Wmid = wmid;
        }

		public override Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> Execute(IWmDebtCreditLinesApi api)
		{
			return api.WmDebtCreditLinesAcceptCreditLineAsync(Wmid, Model);
		}

		public TalvoTorWebModelsWmDebtAcceptCreditLineModel Model { get; set; }
		public string Wmid { get; set; }
	}
}
