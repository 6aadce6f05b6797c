/*
 * Fetches one credit by its Id. Execute forwards Id to the generated debt API client and returns
 * the resulting task unchanged.
 */
using System.Threading.Tasks;
using App.Utils;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.WmDebt
{
    public class GetCreditRequest : ApiRequestContext<TalvoTorWebModelsWmDebtCredit, IWmDebtApi>, IRetriableRequest
    {
        public int Id { get; set; }

        public GetCreditRequest(int id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsWmDebtCredit> Execute(IWmDebtApi api)
        {
            return api.WmDebtGetCreditAsync(Id);
        }
    }
}
