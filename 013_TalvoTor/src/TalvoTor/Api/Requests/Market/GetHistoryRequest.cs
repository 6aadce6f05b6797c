/*
 * Reads purchase history for the given Id through IMarketApi.MarketGetHistoryAsync, asking for
 * Count items, and returns them as a list. The class is marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketGetHistory'

    public class GetHistoryRequest : ApiRequestContext<List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>, IMarketApi>, IRetriableRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// Sent as given with no range check; for example, 20 passes 20 to the API.
        /// </summary>
        public int Count { get; set; }

        public GetHistoryRequest(int id, int count)
        {
            Id = id;
            Count = count;
        }

        public override Task<List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>> Execute(IMarketApi api)
        {
            return api.MarketGetHistoryAsync(Id, Count);
        }
    }

    #endregion
}
