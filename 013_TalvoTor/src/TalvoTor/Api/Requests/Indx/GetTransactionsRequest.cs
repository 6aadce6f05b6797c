/*
 * Lists transactions for one int Id over a date range held by the DatePeriodApiRequest base, in
 * the same shape as GetTradesRequest.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class GetTransactionsRequest : DatePeriodApiRequest<List<TalvoTorWebModelsIndxTransactionModel>, IIndxApi>,IRetriableRequest
    {
        public GetTransactionsRequest(int id, DateTime from, DateTime to) : base(from,to)
        {
            Id = id;
        }

        public int Id { get; set; }

        public override Task<List<TalvoTorWebModelsIndxTransactionModel>> Execute(IIndxApi api)
        {
            // From and To lose their time of day and are cut to invariant yyyy-MM-dd strings,
            // unlike the invoice requests, which send times down to the second.
            return api.IndxGetTransactionsAsync(Id, From.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), To.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
    }
}
