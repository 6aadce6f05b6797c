/*
 * Starts a Pos payment by passing the initiate model unchanged to PosInitiateAsync and returns the
 * payment-create result. It carries no IRetriableRequest marker, and the model is not checked.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.Pos
{
    public class InitiatePaymentRequest : ApiRequestContext<TalvoTorWebModelsPosPosPaymentCreateResult, IPosApi>
    {
        public TalvoTorWebModelsPosInitiateModel Model { get; set; }

        public InitiatePaymentRequest(TalvoTorWebModelsPosInitiateModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsPosPosPaymentCreateResult> Execute(IPosApi api)
        {
            return api.PosInitiateAsync(Model);
        }
    }
}
