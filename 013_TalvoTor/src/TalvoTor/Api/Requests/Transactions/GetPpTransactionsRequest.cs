/*
 * Lists transactions for one system and purse over the base class's From–To period, returning one
 * list page.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Transactions
{
    public class
        GetPpTransactionsRequest : DatePeriodApiRequest<TalvoTorWebModelsTransactionsTransactionsListPage,
            ITransactionsApi>, IRetriableRequest
    {
        public GetPpTransactionsRequest(int system, string purse, DateTime from, DateTime to) : base(from, to)
        {
            _system = system;
            _purse = purse;
        }

        public override Task<TalvoTorWebModelsTransactionsTransactionsListPage> Execute(ITransactionsApi api)
        {
            // Both bounds are sent as invariant-culture text with no offset, so 9:05 in the
            // evening becomes ...T21:05:00; the DateTime Kind is not encoded.
            return api.TransactionsPpListAsync(_system, _purse, From.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                To.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        }

        private readonly int _system;

        private readonly string _purse;
    }
}
