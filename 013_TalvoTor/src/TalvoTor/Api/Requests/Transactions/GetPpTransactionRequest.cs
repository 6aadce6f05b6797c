/*
 * Fetches one transaction by id for a given system and purse. The id lives in the IdApiRequest
 * base, and the system and purse live in readonly fields.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Transactions
{
    public class GetPpTransactionRequest : IdApiRequest<TalvoTorWebModelsTransactionsTransaction, ITransactionsApi>, IRetriableRequest
    {
        public GetPpTransactionRequest(long id, int system, string purse) : base(id)
        {
            _system = system;
            _purse = purse;
        }

        public override Task<TalvoTorWebModelsTransactionsTransaction> Execute(ITransactionsApi api)
        {
            // The API expects system, purse, then id.
            return api.TransactionsPpGetAsync(_system, _purse, Id);
        }

        private readonly int _system;

        private readonly string _purse;
    }
}
