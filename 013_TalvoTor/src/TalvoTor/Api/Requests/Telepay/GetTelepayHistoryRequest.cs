/*
 * Fetches Telepay payments for the From–To period that the DatePeriodApiRequest base stores.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetTelepayHistoryRequest : DatePeriodApiRequest<List<TalvoTorWebModelsTelepayPayment>, ITelepayApi>, IRetriableRequest
    {
        public GetTelepayHistoryRequest(DateTime from, DateTime to) : base(@from, to)
        {
        }

        public override Task<List<TalvoTorWebModelsTelepayPayment>> Execute(ITelepayApi api)
        {
            // Invariant culture keeps the '-' and ':' separators fixed whatever the device
            // culture; no offset is written, so the DateTime Kind is dropped.
            return api.TelepayGetPaymentsAsync(From.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), To.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        }
    }
}
