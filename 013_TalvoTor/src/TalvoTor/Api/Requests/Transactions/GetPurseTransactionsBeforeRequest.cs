/*
 * Lists transactions for a purse and pps value up to a cutoff time, passing a size value along
 * with them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Transactions
{
    public class GetPurseTransactionsBeforeRequest : ApiRequestContext<List<TalvoTorWebModelsTransactionsTransaction>, ITransactionsApi>, IRetriableRequest
    {
        public GetPurseTransactionsBeforeRequest(string purse, int pps, DateTime to, int size)
        {
            _purse = purse;
            _pps = pps;
            _size = size;
            _to = to;
        }

        public override Task<List<TalvoTorWebModelsTransactionsTransaction>> Execute(ITransactionsApi api)
        {
            // Argument order is cutoff, size, pps, purse, which differs from the constructor's
            // order. The DateTime goes to the API as a DateTime rather than as formatted text.
            return api.TransactionsPurseListAllAsync(_to, _size, _pps, _purse);
        }

        private readonly int _size;

        private readonly int _pps;

        private readonly string _purse;

        private readonly DateTime _to;
    }
}
