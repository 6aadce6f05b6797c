/*
 * Loads the details of one market purchase by its int Id through
 * IMarketApi.MarketGetPurchaseAsync. That Id is the request's only state, and the class carries
 * the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketGetPurchase'

    public class GetPurchaseRequest : ApiRequestContext<TalvoTorWebModelsMarketPurchaseDetailsModel, IMarketApi>, IRetriableRequest
    {
        public int Id { get; set; }

        public GetPurchaseRequest(int id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsMarketPurchaseDetailsModel> Execute(IMarketApi api)
        {
            return api.MarketGetPurchaseAsync(Id);
        }
    }

    #endregion
}
