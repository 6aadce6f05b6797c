/*
 * Fetches the market section list from IMarketApi with no parameters. The class holds no state and
 * carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketGetCategories'

    public class GetCategoriesRequest : ApiRequestContext<List<TalvoTorWebModelsMarketSectionModel>, IMarketApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsMarketSectionModel>> Execute(IMarketApi api)
        {
            return api.MarketGetCategoriesAsync();
        }
    }

    #endregion
}
