/*
 * Lists offers for one int Id, which is passed to IndxGetOffersAsync at execution time. Id has a
 * public setter, so the instance can be pointed at another Id before it runs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class GetOffersRequest : ApiRequestContext<List<TalvoTorWebModelsIndxOfferModel>, IIndxApi>, IRetriableRequest
    {
        public GetOffersRequest(int id)
        {
            Id = id;
        }

        public int Id { get;  set; }


        public override Task<List<TalvoTorWebModelsIndxOfferModel>> Execute(IIndxApi api)
        {
            return api.IndxGetOffersAsync(Id);
        }
    }
}
