/*
 * Fetches the list of market currencies through IMarketApi.MarketGetCurrenciesAsync with no
 * parameters. It holds no state and carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketGetCurrencies'

    public class GetCurrenciesRequest : ApiRequestContext<List<TalvoTorWebModelsMarketCurrency>, IMarketApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsMarketCurrency>> Execute(IMarketApi api)
        {
            return api.MarketGetCurrenciesAsync();
        }
    }

    #endregion
}
