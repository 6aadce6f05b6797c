/*
 * Fetches a list of credits of one operation type, optionally narrowed to a single WMID. Execute
 * chooses between two generated client calls depending on whether Wmid was supplied.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Core.WmDebt;
using App.Utils;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.WmDebt
{
    public class GetCreditsRequest : ApiRequestContext<List<TalvoTorWebModelsWmDebtCredit>, IWmDebtApi>, IRetriableRequest
    {
        public CreditOperationTypes Type { get; set; }

        public string Wmid { get; set; }

        public GetCreditsRequest(CreditOperationTypes type)
        {
            Type = type;
        }

        public GetCreditsRequest(CreditOperationTypes type, string wmid)
        {
            Type = type;
            Wmid = wmid;
        }

        public override Task<List<TalvoTorWebModelsWmDebtCredit>> Execute(IWmDebtApi api)
        {
            // A null or empty Wmid, as left by the one-argument constructor, selects the type-only
            // endpoint. Any other value uses the overload that also takes the WMID.
            if (string.IsNullOrEmpty(Wmid))
            {
                // The enum is sent as its number: Borrow becomes 0 and Lend becomes 1.
                return api.WmDebtGetCreditsAsync((int)Type);
            }

            return api.WmDebtGetCredits_0Async(Wmid, (int)Type);
        }
    }
}
