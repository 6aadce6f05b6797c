/*
 * Asks the market API for a price calculation for item Id with the given CalculatePriceModel and
 * returns the calculated result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketCalculatePrice'

    public class CalculatePriceRequest : ApiRequestContext<TalvoTorWebModelsMarketCalculatePriceResult, IMarketApi>
    {
        public TalvoTorWebModelsMarketCalculatePriceModel Model { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// The constructor takes the id first and then the model, and Execute passes them to
        /// MarketCalculatePriceAsync in that same order.
        /// </summary>
        public CalculatePriceRequest(int id, TalvoTorWebModelsMarketCalculatePriceModel model)
        {
            Model = model;
            Id = id;
        }

        public override Task<TalvoTorWebModelsMarketCalculatePriceResult> Execute(IMarketApi api)
        {
            return api.MarketCalculatePriceAsync(Id, Model);
        }
    }

    #endregion
}
