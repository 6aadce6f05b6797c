/*
 * Fetches a single transaction by the long id held in the IdApiRequest base; Execute returns the
 * API task as is and adds no fields of its own.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Transactions
{
    public class GetTransactionRequest :  IdApiRequest<TalvoTorWebModelsTransactionsTransaction, ITransactionsApi>, IRetriableRequest
    {
        public GetTransactionRequest(long id) : base(id)
        {
        }

        public override Task<TalvoTorWebModelsTransactionsTransaction> Execute(ITransactionsApi api)
        {
            return api.TransactionsGetAsync(Id);
        }
    }
}
