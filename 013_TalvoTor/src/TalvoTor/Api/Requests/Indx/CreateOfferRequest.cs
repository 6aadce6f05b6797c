/*
 * Creates an offer for the int Id with the given model. It returns only the long Id taken from the
 * API's response, not the whole response object.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class CreateOfferRequest : ApiRequestContext<long, IIndxApi>
    {
        public CreateOfferRequest(int id, TalvoTorWebModelsIndxCreateOfferModel model)
        {
            Id = id;
            Model = model;
        }

        public int Id { get; set; }
        public TalvoTorWebModelsIndxCreateOfferModel Model { get; set; }

        public override async Task<long> Execute(IIndxApi api)
        {
            // ConfigureAwait(false) lets the continuation run off the caller's context. If the
            // awaited response were null, reading Id would throw here.
            return (await api.IndxCreateOfferAsync(Id, Model).ConfigureAwait(false)).Id;
        }
    }
}
