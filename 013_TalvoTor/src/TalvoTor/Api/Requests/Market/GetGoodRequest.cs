/*
 * Loads one market good by Id, along with the given Currency string, through
 * IMarketApi.MarketGetGoodAsync. The class is marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketGetGood'

    public class GetGoodRequest : ApiRequestContext<TalvoTorWebModelsMarketGoodModel, IMarketApi>, IRetriableRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// Passed through unchanged, including when it is null.
        /// </summary>
        public string Currency { get; set; }

        public GetGoodRequest(int id, string currency)
        {
            Id = id;
            Currency = currency;
        }

        public override Task<TalvoTorWebModelsMarketGoodModel> Execute(IMarketApi api)
        {
            return api.MarketGetGoodAsync(Id, Currency);
        }
    }

    #endregion
}
