/*
 * Lists transactions up to a cutoff time with a size value, optionally scoped to a wmid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Transactions
{
    public class GetTransactionsBeforeRequest : ApiRequestContext<List<TalvoTorWebModelsTransactionsTransaction>, ITransactionsApi>, IRetriableRequest
    {
        public GetTransactionsBeforeRequest(DateTime to, int size)
        {
            _size = size;
            _to = to;
        }

        public override Task<List<TalvoTorWebModelsTransactionsTransaction>> Execute(ITransactionsApi api)
        {
            return api.TransactionsListAllAsync(_to, _size, Wmid);
        }

        /// <summary>
        /// The constructor does not set this, so it stays null unless assigned before Execute, and
        /// it is then passed as is.
        /// </summary>
        public string Wmid { get; set; }

        private readonly int _size;

        private readonly DateTime _to;
    }
}
