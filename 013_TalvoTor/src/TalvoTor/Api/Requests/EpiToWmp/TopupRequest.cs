/*
 * Performs a top-up by passing the constructor's model to EpiToWmpTopupAsync. The call returns no
 * value, so only ExecuteImpl is overridden, and the request is not marked IRetriableRequest.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.EpiToWmp
{
    public class TopupRequest : ApiRequestContext<IEpiToWmpApi>
    {
        public TopupRequest(TalvoTorWebModelsEpiToWmpEpiToWmpModel model)
        {
            Model = model;
        }

        public TalvoTorWebModelsEpiToWmpEpiToWmpModel Model { get; set; }

        public override System.Threading.Tasks.Task ExecuteImpl(IEpiToWmpApi api)
        {
            return api.EpiToWmpTopupAsync(Model);
        }
    }
}
