/*
 * Deletes the offer with the given int Id through IndxDeleteAsync. The call returns no value, so
 * ExecuteImpl is overridden, and the request is not marked retriable.
 */
using IO.Swagger.Api;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class DeleteOfferRequest : ApiRequestContext<IIndxApi>
    {
        public DeleteOfferRequest(int id)
        {
            Id = id;
        }

        public int Id { get; set; }

        public override System.Threading.Tasks.Task ExecuteImpl(IIndxApi api)
        {
            return api.IndxDeleteAsync(Id);
        }
    }
}
