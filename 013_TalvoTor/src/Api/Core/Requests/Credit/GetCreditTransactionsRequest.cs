/*
 * Loads the credit transaction history for a numeric id kept by the IdApiRequest base, calling
 * CreditGetHistoryAsync; it is marked IRetriableRequest and yields a list of transactions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.Credit
{
    public class GetCreditTransactionsRequest : IdApiRequest<List<TalvoTorWebModelsTransactionsTransaction>, ICreditApi>, IRetriableRequest
    {
        public GetCreditTransactionsRequest(long id) :
            base(id)
        {
        }

        public override Task<List<TalvoTorWebModelsTransactionsTransaction>> Execute(ICreditApi api)
        {
            return api.CreditGetHistoryAsync(Id);
        }
    }
}
