/*
 * Requests one page of outgoing invoices for a date period, with a sort order and an optional
 * filter, through IOutgoingInvoicesApi. The two constructors differ only in whether a filter is
 * stored. Execute formats the period bounds as text and passes every setting as a number or a
 * string.
 */
using System.Globalization;
using System.Threading.Tasks;
using Api.Core.Core;
using Api.Portable.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api;

namespace Api.Core.Requests
{
    public class GetOutgoingInvoicesRequest : PagedDatePeriodApiRequest<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage, IOutgoingInvoicesApi>, IRetriableRequest
    {
        private string _filterValue;
        /// <summary>
        /// Stays null when the first constructor is used, so the list call gets no filter;
        /// _filterValue is also null in that case.
        /// </summary>
        private int? _filter;
        private SortingDirs _sortingDir;
        private OutgoingInvoiceSorting _sorting;
        public GetOutgoingInvoicesRequest(System.DateTime from, System.DateTime to, int page, int pageSize, SortingDirs sortingDir, OutgoingInvoiceSorting sorting) : base(@from, to, page, pageSize)
        {
            _sorting = sorting;
            _sortingDir = sortingDir;
        }

        public GetOutgoingInvoicesRequest(System.DateTime from, System.DateTime to, int page, int pageSize, OutgoingInvoiceFilter filter, string filterValue, SortingDirs sortingDir, OutgoingInvoiceSorting sorting) : base(@from, to, page, pageSize)
        {
            _filterValue = filterValue;
            // The enum is stored as its integer value because the API call takes an int.
            _filter = (int) filter;
            _sorting = sorting;
            _sortingDir = sortingDir;
        }

        public override Task<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage> Execute(IOutgoingInvoicesApi api)
        {
            // Both bounds use a fixed pattern with the invariant culture, so the digits and
            // separators are the same on every device locale; no time zone or fractional seconds
            // are sent.
            return api.OutgoingInvoicesListAsync(From.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), To.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), Page, PageSize, (int)_sortingDir, (int)_sorting, _filter, _filterValue);
        }
    }
}
