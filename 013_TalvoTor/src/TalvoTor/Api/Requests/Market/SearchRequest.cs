/*
 * Runs a paged market search: the query text and the Page and PageSize from the PagedApiRequest
 * base go to IMarketApi.MarketSearchAsync. The class is marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketSearch'

    public class SearchRequest : PagedApiRequest<TalvoTorWebModelsMarketSearchResultModel, IMarketApi>, IRetriableRequest
    {
        /// <summary>
        /// Get-only and optional; when omitted it is null and is sent as null.
        /// </summary>
        public string Search { get; }

        public SearchRequest(int page, int pageSize, string search = null) : base(page, pageSize)
        {
            Search = search;
        }

        public override Task<TalvoTorWebModelsMarketSearchResultModel> Execute(IMarketApi api)
        {
            // Search comes first here, although the constructor takes it last.
            return api.MarketSearchAsync(Search, Page, PageSize);
        }
    }

    #endregion
}
