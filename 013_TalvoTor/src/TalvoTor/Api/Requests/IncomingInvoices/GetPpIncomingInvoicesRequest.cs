/*
 * Lists incoming invoices from the Pp endpoint for one int system over a date range held by the
 * DatePeriodApiRequest base. Unlike GetIncomeInvoicesRequest, it sends no paging, sorting or
 * filter.
 */
using System;
using System.Globalization;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.IncomingInvoices
{
    public class GetPpIncomingInvoicesRequest :DatePeriodApiRequest<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage, IIncomingInvoicesApi>,IRetriableRequest
    {
        private readonly int _system;

        public GetPpIncomingInvoicesRequest(int system, DateTime from, DateTime to):base(from,to)
        {
            _system = system;
        }

        public override System.Threading.Tasks.Task<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> Execute(IIncomingInvoicesApi api)
        {
            // Both bounds are formatted with the invariant culture as yyyy-MM-ddTHH:mm:ss, so the
            // strings do not depend on the device's locale.
            return api.IncomingInvoicesPpListAsync(_system, From.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),To.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        }
    }
}
