/*
 * Fetches the payments of one credit, identified by Id. Execute passes Id straight to the
 * generated debt API client and returns its task without awaiting or transforming the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Utils;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.WmDebt
{
    public class GetCreditPaymentsRequest : ApiRequestContext<List<TalvoTorWebModelsWmDebtCreditPayment>, IWmDebtApi>, IRetriableRequest
    {
        public int Id { get; set; }

        public GetCreditPaymentsRequest(int id)
        {
            Id = id;
        }

        public override Task<List<TalvoTorWebModelsWmDebtCreditPayment>> Execute(IWmDebtApi api)
        {
            return api.WmDebtGetCreditPaymentsAsync(Id);
        }
    }
}
