/*
 * Requests one page of transactions for a From–To period, sorted by a field and a direction and
 * optionally filtered. The period and paging values come from the PagedDatePeriodApiRequest base.
 */
using System;
using System.Threading.Tasks;
using System.Globalization;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core.Core;
using SortingDirs = Api.Portable.Core.SortingDirs;
using TransactionsFilter = Api.Portable.Core.TransactionsFilter;

namespace TalvoTor.Api.Requests.Transactions
{
    public class GetTransactionsRequest : PagedDatePeriodApiRequest<TalvoTorWebModelsTransactionsTransactionsListPage, ITransactionsApi>, IRetriableRequest
    {
        /// <summary>
        /// Leaves _filter and _filterValue null, so Execute sends no filter.
        /// </summary>
        public GetTransactionsRequest(DateTime from, DateTime to, int page, int pageSize, SortingDirs sortingDir, TransactionsSorting sorting)
        : base(from, to, page, pageSize)
        {
            _sorting = sorting;
            _sortingDir = sortingDir;
        }

        public GetTransactionsRequest(DateTime from, DateTime to, int page, int pageSize, TransactionsFilter filter, string filterValue, SortingDirs sortingDir, TransactionsSorting sorting)
            : base(from, to, page, pageSize)
        {
            _filterValue = filterValue;
            // The filter enum is stored as its underlying int; the field is nullable so that the
            // other constructor can send null.
            _filter = (int)filter;
            _sorting = sorting;
            _sortingDir = sortingDir;
        }

        public override Task<TalvoTorWebModelsTransactionsTransactionsListPage> Execute(ITransactionsApi api)
        {
            // Dates use the invariant yyyy-MM-ddTHH:mm:ss text form. Both sort enums are cast to
            // int, and the filter and its value go last, possibly null.
            return api.TransactionsListAsync(From.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), To.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), Page, PageSize, (int)_sortingDir, (int) _sorting, _filter, _filterValue);
        }

        private string _filterValue;

        private int? _filter;

        private SortingDirs _sortingDir;

        private TransactionsSorting _sorting;
    }
}
