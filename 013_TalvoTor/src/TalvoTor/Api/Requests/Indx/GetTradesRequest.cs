/*
 * Lists trades for one int Id over a date range held by the DatePeriodApiRequest base, by passing
 * Id and both bounds to IndxGetTradesAsync.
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
    public class GetTradesRequest : DatePeriodApiRequest<List<TalvoTorWebModelsIndxTradeModel>, IIndxApi>,IRetriableRequest
    {
        public GetTradesRequest(int id, DateTime from, DateTime to) : base(from, to)
        {
            Id = id;
        }

        public int Id { get; set; }

        public override Task<List<TalvoTorWebModelsIndxTradeModel>> Execute(IIndxApi api)
        {
            // Only the date part is sent, as invariant yyyy-MM-dd, so the time of day is dropped.
            // Two values on the same day therefore give identical strings whatever their times.
            return api.IndxGetTradesAsync(Id, From.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), To.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
    }
}
