/*
 * Returns the list from IndxGetMyOffersAsync, which takes no arguments. Unlike GetOffersRequest,
 * it carries no Id and holds no state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class GetMyOffersRequest : ApiRequestContext<List<TalvoTorWebModelsIndxMyOfferModel>, IIndxApi>,IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsIndxMyOfferModel>> Execute(IIndxApi api)
        {
            return api.IndxGetMyOffersAsync();
        }
    }
}
