/*
 * Starts a market purchase for item Id with the given PurchaseModel and SystemId via
 * IMarketApi.MarketPuchaseInitiateAsync and returns the initiate result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketPuchaseInitiate'

    public class InitPurchaseRequest : ApiRequestContext<TalvoTorWebModelsMarketInitiateResult, IMarketApi>
    {
        public TalvoTorWebModelsMarketPurchaseModel Model { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// The constructor does not set this, so it keeps the int default of 0 unless assigned
        /// before Execute.
        /// </summary>
        public int SystemId { get; set; }

        public InitPurchaseRequest(int id, TalvoTorWebModelsMarketPurchaseModel model)
        {
            Model = model;
            Id = id;
        }

        public override Task<TalvoTorWebModelsMarketInitiateResult> Execute(IMarketApi api)
        {
            // The argument order is id, model, system id; the constructor takes only id and model.
            return api.MarketPuchaseInitiateAsync(Id, Model, SystemId);
        }
    }

    #endregion
}
