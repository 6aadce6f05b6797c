/*
 * Requests one page of incoming invoices for a date range, sorted and optionally filtered. The
 * range, page number and page size go to the PagedDatePeriodApiRequest base, while sorting and the
 * optional filter are kept in private fields. Execute turns all of them into the arguments of
 * IncomingInvoicesListAsync.
 */
using System;
using System.Globalization;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;
using Api.Core.Core;
using Api.Portable.Core;

namespace TalvoTor.Api.Requests.IncomingInvoices
{
    public class GetIncomeInvoicesRequest : PagedDatePeriodApiRequest<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage
      , IIncomingInvoicesApi>,IRetriableRequest
    {
        private string _filterValue;
        /// <summary>
        /// Stays null when the constructor without a filter is used, and _filterValue then stays
        /// null too, so both are sent as null.
        /// </summary>
        private int? _filter;
        private SortingDirs _sortingDir;
        private IncomingInvoiceSorting _sorting;

        public GetIncomeInvoicesRequest(DateTime from, DateTime to, int page, int pageSize, SortingDirs sortingDir, IncomingInvoiceSorting sorting) : base(from, to, page, pageSize)
        {
            _sorting = sorting;
            _sortingDir = sortingDir;
        }

        public GetIncomeInvoicesRequest(DateTime from, DateTime to, int page, int pageSize, IncomingInvoiceFilter filter, string filterValue, SortingDirs sortingDir, IncomingInvoiceSorting sorting) : base(from, to, page, pageSize)
        {
            _filterValue = filterValue;
            // The enum is stored as its int value, which is the form the API call takes.
            _filter = (int) filter;
            _sorting = sorting;
            _sortingDir = sortingDir;
        }

        public override System.Threading.Tasks.Task<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> Execute(IIncomingInvoicesApi api)
        {
            // Both bounds are formatted with the invariant culture as yyyy-MM-ddTHH:mm:ss, so they
            // keep seconds but carry no offset or fraction. The sort enums are cast to int.
            return api.IncomingInvoicesListAsync(From.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), To.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), Page, PageSize, (int) _sortingDir, (int) _sorting, _filter,
                _filterValue);
        }
    }
}
