/*
 * Loads one seller by int Id through IMarketApi.MarketGetSellerAsync. The Id is the request's only
 * state, and the class carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketGetSeller'

    public class GetSellerRequest : ApiRequestContext<TalvoTorWebModelsMarketSellerModel, IMarketApi>, IRetriableRequest
    {
        public int Id { get; set; }

        public GetSellerRequest(int id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsMarketSellerModel> Execute(IMarketApi api)
        {
            return api.MarketGetSellerAsync(Id);
        }
    }

    #endregion
}
