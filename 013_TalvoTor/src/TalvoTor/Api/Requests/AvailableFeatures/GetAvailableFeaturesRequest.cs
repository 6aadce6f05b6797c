/*
 * Parameterless request for the available-features model. It carries the IRetriableRequest marker,
 * as the menu action lookups do.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.AvailableFeatures
{
    public class GetAvailableFeaturesRequest : ApiRequestContext<TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel, IAvailableFeaturesApi>, IRetriableRequest
    {

        public override Task<TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel> Execute(IAvailableFeaturesApi api)
        {
            return api.AvailableFeaturesGetAsync();
        }
    }
}
