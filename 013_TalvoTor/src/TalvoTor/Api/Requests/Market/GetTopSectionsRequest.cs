/*
 * Fetches the list of top market sections through IMarketApi.MarketGetTopSectionsAsync with no
 * parameters. The request holds no state and carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketGetTopSections'

    public class GetTopSectionsRequest : ApiRequestContext<List<TalvoTorWebModelsMarketTopSectionModel>, IMarketApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsMarketTopSectionModel>> Execute(IMarketApi api)
        {
            return api.MarketGetTopSectionsAsync();
        }
    }

    #endregion
}
