/*
 * Lists outgoing invoices for a system and purse over a period whose From and To bounds are kept
 * by the DatePeriodApiRequest base. Execute formats both bounds as text and passes them to
 * OutgoingInvoicesPpListAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.OutgoingInvoices
{
    #region Operation 'OutgoingInvoicesPpList'

    public class GetPpOutgoingInvoicesRequest : DatePeriodApiRequest<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage, IOutgoingInvoicesApi>, IRetriableRequest
    {
        private readonly int _system;
        private readonly string _purse;

        public GetPpOutgoingInvoicesRequest(int system, string purse, DateTime from, DateTime to) : base(from, to)
        {
            _system = system;
            _purse = purse;
        }

        public override Task<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage> Execute(IOutgoingInvoicesApi api)
        {
            // Both bounds use the invariant culture, so the ':' separators, digits and calendar do
            // not vary with the machine locale. The pattern gives year-month-day, a literal T and
            // 24-hour time. It drops fractional seconds and any offset, so DateTime.Kind is not
            // carried.
            return api.OutgoingInvoicesPpListAsync(_system, _purse, From.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                To.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        }
    }

    #endregion
}
