/*
 * Lists the goods of one market section page by page. Page and PageSize come from the
 * PagedApiRequest base, and Execute passes them with the section Id, Currency and Sorting to
 * MarketGetSectionAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketGetSection'

    public class GetSectionGoodsRequest : PagedApiRequest<TalvoTorWebModelsMarketSectionContentModel, IMarketApi>, IRetriableRequest
    {
        public int Id { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null unless assigned before execution.
        /// </summary>
        public string Currency { get; set; }

        public Sorting Sorting { get; }

        public GetSectionGoodsRequest(int id, int page, int pageSize) : base(page, pageSize)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsMarketSectionContentModel> Execute(IMarketApi api)
        {
            // Sorting is converted to a nullable int to match the client parameter.
            return api.MarketGetSectionAsync(Id, Page, PageSize, Currency, (int?)Sorting);
        }
    }

    #endregion
}
