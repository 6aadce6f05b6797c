/*
 * Lists credits of one operation type, either without a wmid or for a specific wmid, optionally
 * restricted to active ones.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;
using TalvoTor.Api.Core.WmDebt;

namespace TalvoTor.Api.Requests.WmDebt.Credits
{
    public class GetCreditsRequest : ApiRequestContext<List<TalvoTorWebModelsWmDebtCredit>, IWmDebtCreditsApi>, IRetriableRequest
    {
		public CreditOperationTypes Type { get; set; }
		public string Wmid { get; set; }
		/// <summary>
		/// No constructor sets it, so it is false unless assigned before execution.
		/// </summary>
		public bool OnlyActive { get; set; }

		public GetCreditsRequest(CreditOperationTypes type)
        {
            Type = type;
        }

        public GetCreditsRequest(CreditOperationTypes type, string wmid)
        {
            Type = type;
            Wmid = wmid;
        }

        public override Task<List<TalvoTorWebModelsWmDebtCredit>> Execute(IWmDebtCreditsApi api)
        {
            // A null or empty Wmid selects the call without a wmid, e.g. new
            // GetCreditsRequest(type, "") uses WmDebtCreditsGetCreditsAsync, while a non-empty
            // wmid uses the _0 variant with the wmid as its first argument.
            if (string.IsNullOrEmpty(Wmid))
                return api.WmDebtCreditsGetCreditsAsync((int)Type, OnlyActive);
            else
                return api.WmDebtCreditsGetCredits_0Async(Wmid, (int)Type, OnlyActive);
        }
    }
}
