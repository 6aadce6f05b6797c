/*
 * Fetches one page of messages in a date period, with sorting and an optional filter. The period,
 * page and page size live in the paged base class.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Api.Core.Core;
using Api.Portable.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api;

namespace Api.Core.Requests
{
	public class GetMessagesRequest : PagedDatePeriodApiRequest<TalvoTorWebModelsMessagesMessagesListPage, IMessagesApi>, IRetriableRequest
	{
		private string _filterValue;
		/// <summary>
		/// Stays null when the constructor without a filter is used, so no filter is sent.
		/// </summary>
		private int? _filter;
		private SortingDirs _sortingDir;
		private MessagesSorting _sorting;
		public GetMessagesRequest(DateTime @from, DateTime to, int page, int pageSize, SortingDirs sortingDir, MessagesSorting sorting) : base (from, to, page, pageSize)
		{
			_sorting = sorting;
			_sortingDir = sortingDir;
		}

		public GetMessagesRequest(DateTime @from, DateTime to, int page, int pageSize, MessagesFilter filter, string filterValue, SortingDirs sortingDir, MessagesSorting sorting) : base (from, to, page, pageSize)
		{
			_filterValue = filterValue;
			_filter = (int)filter;
			_sorting = sorting;
			_sortingDir = sortingDir;
		}

		public override Task<TalvoTorWebModelsMessagesMessagesListPage> Execute(IMessagesApi api)
		{
			// Dates are formatted with the invariant culture to seconds, with no fraction or
			// time-zone suffix, so the text does not depend on the user's locale. The sorting
			// enums go to the API as ints, and the filter and its value go as they are, possibly
			// null.
			return api.MessagesListAsync(From.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), To.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), Page,
				PageSize, (int)_sortingDir, (int)_sorting, _filter, _filterValue);
		}
	}
}
